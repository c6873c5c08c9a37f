// Stand-in for Windows's DPAPI configuration protection provider, which Mono does not implement.
// Registered under the name "DataProtectionConfigurationProvider" in the running program's own
// .config file, it hands the work on to ProtectedData with the LocalMachine scope.
using System;
using System.Configuration;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace HomingBeacon.Stubs
{
    public class DataProtectionConfigurationProvider : ProtectedConfigurationProvider
    {
        /// <summary> Turns the section's XML into EncryptedData/CipherData/CipherValue holding the protected bytes in Base64. </summary>
        public override XmlNode Encrypt(XmlNode node)
        {
            byte[] cipher = ProtectedData.Protect(Encoding.UTF8.GetBytes(node.OuterXml), null, DataProtectionScope.LocalMachine);
            return Load(string.Format("<EncryptedData><CipherData><CipherValue>{0}</CipherValue></CipherData></EncryptedData>",
                                      Convert.ToBase64String(cipher)));
        }

        /// <summary> Gives back the section's XML from the CipherValue in the node that Mono passes (the EncryptedData element or its document). </summary>
        public override XmlNode Decrypt(XmlNode encryptedNode)
        {
            string cipherValue = encryptedNode.SelectSingleNode("descendant-or-self::CipherValue").InnerText;
            byte[] plain = ProtectedData.Unprotect(Convert.FromBase64String(cipherValue), null, DataProtectionScope.LocalMachine);
            return Load(Encoding.UTF8.GetString(plain));
        }

        private static XmlNode Load(string xml)
        {
            XmlDocument document = new XmlDocument { PreserveWhitespace = true };
            document.LoadXml(xml);
            return document.DocumentElement;
        }
    }
}
