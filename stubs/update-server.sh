#!/bin/sh
# Stand-in for the maker's update server: serves version.txt holding the given version number on
# 127.0.0.1 until stopped. Point the program at it with stubs/install.sh "" <the printed address>.
# Usage: update-server.sh VERSION [PORT]
set -e
dir=$(mktemp -d)
echo "$1" > "$dir/version.txt"
echo "http://127.0.0.1:${2:-8765}/version.txt"
exec python3 -m http.server "${2:-8765}" --bind 127.0.0.1 --directory "$dir"
