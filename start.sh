#!/usr/bin/env bash
# Builds DalneVia and the stand-ins, starts the stand-ins (payment server on 18080, network
# printer on 9100, Feie cloud printer on 18090; output under run/) and then DalneVia.exe under
# Mono (inside Xvfb when there is no display), with 宋体 drawn in AR PL UMing CN (fonts.conf).
# The stand-ins stop when the program ends.
set -e
cd "$(dirname "$0")"
export FONTCONFIG_FILE="$PWD/fonts.conf"
mkdir -p run
dotnet build DalneVia.csproj -v q -nologo >run/build.log
dotnet build stubs/PayServer/PayServer.csproj -v q -nologo >>run/build.log
dotnet build stubs/updater/DalneViaUpdate.csproj -v q -nologo -o bin/Debug/net48 >>run/build.log
pids=()
trap 'kill "${pids[@]}" 2>/dev/null' EXIT
dotnet stubs/PayServer/bin/Debug/net10.0/PayServer.dll </dev/null >run/payserver.log 2>&1 & pids+=($!)
python3 stubs/printers/escpos_printer.py 9100 run/printer >run/printer.log 2>&1 & pids+=($!)
python3 stubs/printers/feie_server.py 18090 run/feie "${FEIE_USER:-demo}" "${FEIE_UKEY:-demokey}" "${FEIE_SN:-918500001}" >run/feie.log 2>&1 & pids+=($!)
for i in $(seq 50); do (echo >/dev/tcp/127.0.0.1/18080) 2>/dev/null && break; sleep 0.2; done
if [ -n "${DISPLAY:-}" ]; then
  mono bin/Debug/net48/DalneVia.exe
else
  xvfb-run -a -s "-screen 0 1280x800x24" mono bin/Debug/net48/DalneVia.exe
fi
