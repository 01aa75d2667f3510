#!/usr/bin/env bash
# Makes the packages the update service stand-in serves, from this project's build (build first):
#   PridaFen.zip  the Updater, 001_PridaFen/bin/Release (Updater.exe at its root): for the Starter
#   JALRABEX.zip  jalrabex.exe and its files, 003_JALRABEXWinApp/bin/Release: for both Updaters
# Each holds ocCheckSum.txt, one "<md5> \<file>" line per file, which the Starter and Updaters check.
# Usage: stubs/UpdateService/make-packages.sh [folder]   (default stubs/UpdateService/bin/packages)
set -euo pipefail
root=$(cd "$(dirname "$0")/../.." && pwd)
out=$(mkdir -p "${1:-$root/stubs/UpdateService/bin/packages}" && cd "${1:-$root/stubs/UpdateService/bin/packages}" && pwd)
pack() { # <package> <build folder> <exe>
  if [ ! -f "$2/$3" ]; then echo "$1: $2/$3 is not built"; return; fi
  tmp=$(mktemp -d)
  cp -r "$2/." "$tmp" && find "$tmp" -name '*.pdb' -delete
  # the Updater R2 starts JALRABEX.exe, the Updater jalrabex.exe: one name on Windows, two here
  if [ "$3" = jalrabex.exe ]; then cp "$tmp/jalrabex.exe" "$tmp/JALRABEX.exe"; cp "$tmp/jalrabex.exe.config" "$tmp/JALRABEX.exe.config"; fi
  (cd "$tmp" && find . -type f | sed 's|^\./||' | while read -r f; do
     echo "$(md5sum < "$f" | cut -c1-32) \\${f//\//\\}"; done > "$tmp.txt" && mv "$tmp.txt" ocCheckSum.txt
   rm -f "$out/$1.zip" && python3 -m zipfile -c "$out/$1.zip" $(ls -A))
  rm -rf "$tmp"
  echo "$out/$1.zip"
}
built() { if [ -n "${JALRABEX_BUILD_ROOT:-}" ]; then echo "$JALRABEX_BUILD_ROOT/bin/$1/Release"; else echo "$root/$1/bin/Release"; fi; }
pack PridaFen "$(built 001_PridaFen)" Updater.exe
pack JALRABEX "$(built 003_JALRABEXWinApp)" jalrabex.exe
