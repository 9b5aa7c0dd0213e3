#!/bin/sh
# Stand-in for the maker's update checker (update\AddInUpgradeChecker.exe): asks the update
# address and exits 0 when it answers, non-zero when it cannot be reached.
[ "$1" = "/startcheckupdate" ] || exit 2
exec python3 -c '
import sys, urllib.request
try:
    print("newest version:", urllib.request.urlopen(sys.argv[1], timeout=10).read().decode().strip())
except Exception as e:
    sys.exit("update check failed: %s" % e)' "@URL@"
