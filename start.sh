#!/usr/bin/env bash
# Starts the program on its stand-ins: the maker's licence and download server stand-in in the
# background, then the controller host stand-in (with the SDK stand-in's web server) in the foreground.
set -euo pipefail
cd "$(dirname "$0")"
export CRESTRON_WEB_PORT="${CRESTRON_WEB_PORT:-8080}"
export CRESTRON_DATA_DIR="${CRESTRON_DATA_DIR:-$PWD/data}"
export CRESTRON_ACCOUNTS="${CRESTRON_ACCOUNTS:-$PWD/stubs/Host/accounts.json}"
export VENDOR_PORT="${VENDOR_PORT:-8090}"
export LC_VENDOR_SERVER="${LC_VENDOR_SERVER:-http://127.0.0.1:$VENDOR_PORT}"
export INNERRANGE_PANEL_FILE="${INNERRANGE_PANEL_FILE:-$CRESTRON_DATA_DIR/panel.json}"
mkdir -p "$CRESTRON_DATA_DIR"
[ -f "$INNERRANGE_PANEL_FILE" ] || cp stubs/InnerRangeHardware/panel.json "$INNERRANGE_PANEL_FILE"
dotnet build WelvoLio.sln -v q -nologo
dotnet run --no-build --project stubs/VendorServer &
VENDOR=$!
trap 'kill $VENDOR 2>/dev/null' EXIT
dotnet run --no-build --project stubs/Host -- stubs/Host/attributes.json stubs/Host/translations
