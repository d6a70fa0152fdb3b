#!/bin/sh
# Starts the stand-in servers (addresses of PORTS.md / config/Configuration.xml) and then the program on the
# user's display ($DISPLAY); the servers stop when the program ends. Build first: dotnet build Trading.sln
cd "$(dirname "$0")" || exit 1
b=bin/Debug/net48
mono stubs/RvDaemon/$b/RvDaemon.exe 7500 & pids=$!
mono stubs/NmsBroker/$b/NmsBroker.exe 61616 & pids="$pids $!"
MONO_IOMAP=all mono stubs/DownloadCentre/$b/DownloadCentre.exe http://127.0.0.1:8081/ & pids="$pids $!"
sleep 1
mono stubs/MarketDataServer/$b/MarketDataServer.exe 127.0.0.1:7600 "" 006_Trading/config/Exchanges.xml "" "" tcp://127.0.0.1:61616 & pids="$pids $!"
sleep 2
mono stubs/OmsServer/$b/OmsServer.exe --broker tcp://127.0.0.1:61616 & pids="$pids $!"
mono stubs/MarketWebService/$b/MarketWebService.exe http://127.0.0.1:8082/ "" 127.0.0.1:7600 & pids="$pids $!"
trap 'kill $pids 2>/dev/null' EXIT INT TERM
sleep 2
cd 006_Trading/$b && MONO_IOMAP=all mono Trading.exe
