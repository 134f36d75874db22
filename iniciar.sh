#!/usr/bin/env bash
# Builds the program and starts it here, under Mono, with the stand-ins of stubs/ for Windows,
# the domain and the catalogue server. The simulated computer lives in $STUB_COMPUTER.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src --nologo -v q
export STUB_COMPUTER="${STUB_COMPUTER:-$HOME/.configurador-impressoras}"
mkdir -p "$STUB_COMPUTER"
[ -f "$STUB_COMPUTER/accounts" ] || printf 'fulano.sicrano@dominio.example\tsenha123\n' > "$STUB_COMPUTER/accounts"
porta="${CATALOGO_PORTA:-8642}"
python3 stubs/catalogo.py "$porta" 2>/dev/null &
servidor=$!
trap 'kill $servidor' EXIT
sleep 1
http_proxy="http://127.0.0.1:$porta" mono src/bin/Debug/net48/ConfiguradorImpressoras.exe
