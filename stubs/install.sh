#!/usr/bin/env bash
# Lays out the install folder for running the GUI and the service under Mono on Linux, where the
# working directory stands in for Program Files (see README). Built output is copied into
# "<dir>/TalmeNix.com\Homing Beacon/"; both .exe.config files then get the stand-in for Windows's
# DPAPI config protection and point the DNS provider addresses at the stand-in on 127.0.0.1.
# Usage: stubs/install.sh <dir> [port] [configuration]. A new layout replaces the stored settings.
set -euo pipefail
dir=$1
port=${2:-8245}
config=${3:-Debug}
root=$(cd "$(dirname "$0")/.." && pwd)
install="$dir/TalmeNix.com\\Homing Beacon"
mkdir -p "$install"
cp "$root/HomingBeacon.GUI/bin/$config/net48/"{HomingBeaconGUI.exe,HomingBeaconGUI.exe.config,HomingBeacon.Util.dll} \
   "$root/HomingBeacon.Service/bin/$config/net48/"{HomingBeaconService.exe,HomingBeaconService.exe.config} \
   "$root/stubs/DataProtection/bin/$config/net48/HomingBeacon.Stubs.DataProtection.dll" "$install/"
provider='  <configProtectedData>\n    <providers>\n      <remove name="DataProtectionConfigurationProvider" />\n      <add name="DataProtectionConfigurationProvider" type="HomingBeacon.Stubs.DataProtectionConfigurationProvider, HomingBeacon.Stubs.DataProtection" />\n    </providers>\n  </configProtectedData>\n</configuration>'
for f in "$install/HomingBeaconGUI.exe.config" "$install/HomingBeaconService.exe.config"; do
  sed -i -e "s#<value>http://ip.changeip.com</value>#<value>http://127.0.0.1:$port/</value>#" \
         -e "s#<value>https://nic.changeip.com/nic/update?#<value>http://127.0.0.1:$port/nic/update?#" \
         -e "s#</configuration>#$provider#" "$f"
done
echo "Installed to $install"
