#!/usr/bin/env bash
# Builds the setup and runs it here under Mono, with stand-ins for what this machine lacks: the
# update and download servers (python3's http.server on 127.0.0.1 over run/www) and the on-screen
# keyboard (stubs/osk). Usage: ./start.sh [VERSION], VERSION being what the update server's
# raw/version.txt says (the program's own, 1.0.0.0, unless another is given).
set -e
cd "$(dirname "$0")"
dotnet build src -v q -nologo
port=8765
url=http://127.0.0.1:$port
run=$PWD/run
rm -rf "$run"
mkdir -p "$run/www/raw" "$run/www/RWOS2 Setup"
cp -r stubs/server/. "$run/www/"
echo "${1:-1.0.0.0}" > "$run/www/raw/version.txt"
cp src/bin/Debug/net48/RWOS2_Setup.exe src/bin/Debug/net48/ExtendAero.dll "$run/"
cp src/bin/Debug/net48/RWOS2_Setup.exe "$run/www/RWOS2 Setup/RWOS2 Setup.exe"
cp src/bin/Debug/net48/ExtendAero.dll "$run/www/"
python3 -m http.server $port --bind 127.0.0.1 --directory "$run/www" >"$run/server.log" 2>&1 &
trap "kill $!" EXIT
# The config points the settings at the server, for this setup and for the copy an update starts.
cat > "$run/RWOS2_Setup.exe.config" <<CONFIG
<?xml version="1.0" encoding="utf-8"?>
<configuration>
  <configSections>
    <sectionGroup name="applicationSettings" type="System.Configuration.ApplicationSettingsGroup, System">
      <section name="RWOS2_Setup.My.MySettings" type="System.Configuration.ClientSettingsSection, System" />
    </sectionGroup>
  </configSections>
  <applicationSettings>
    <RWOS2_Setup.My.MySettings>
      <setting name="VersionUrl" serializeAs="String"><value>$url/raw/version.txt</value></setting>
      <setting name="SetupUrl" serializeAs="String"><value>$url/RWOS2%20Setup/RWOS2%20Setup.exe</value></setting>
      <setting name="ExtendAeroUrl" serializeAs="String"><value>$url/ExtendAero.dll</value></setting>
      <setting name="IsoUrl" serializeAs="String"><value>$url/installer/RWOS2+Installer.iso</value></setting>
    </RWOS2_Setup.My.MySettings>
  </applicationSettings>
</configuration>
CONFIG
# C: links to /, so that file calls under MONO_IOMAP=all and Process.Start, which drops the drive
# letter, both mean /RWOS2 and /WINDOWS. Mono's DownloadFile does not make its target folder.
ln -s / "$run/C:"
mkdir -p "/RWOS2/App Data/RWOS2 Setup" "/RWOS2/App Data/ISO/Build 2111" /WINDOWS/system32
cp "$run/RWOS2_Setup.exe.config" "/RWOS2/App Data/RWOS2 Setup/"
mcs -nologo -r:System.Windows.Forms -out:/WINDOWS/system32/osk.exe stubs/osk/osk.cs
cd "$run"
MONO_IOMAP=all mono RWOS2_Setup.exe
# An update closes this setup and starts the downloaded one: the server stays up for it.
while pgrep -f RWOS2_Setup.exe >/dev/null; do sleep 1; done
