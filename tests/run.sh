#!/bin/sh
# Runs the program's jobs; `make test` starts it under Xvfb.
exe=bin/SetITHitWebDAVServerLicense.exe
pass=0 fail=0
check()
{
    if [ "$1" = "$2" ]; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL: $3 (exit $1)"; fi
}

timeout 30 mono $exe; check $? 1 "no argument exits with 1"
# A window left open would hang the program until timeout kills it.
timeout 30 mono $exe help; check $? 0 "help exits with 0 without a window"

# license opens the given window; Return closes it, and the program must then exit with 0.
license()
{
    timeout 60 mono "$1" license &
    timeout 30 xdotool search --sync --name "$2" >/dev/null && xdotool key Return
    wait $!
}
license $exe "License registration"; check $? 0 "license shows the wizard and exits with 0"
# Without the wizard DLL beside it, the load error is shown in a message box.
tmp=$(mktemp -d)
cp $exe $tmp
license $tmp/${exe#bin/} OK; check $? 0 "license without the wizard DLL shows the error and exits with 0"
rm -r $tmp

echo "$pass passed, $fail failed"
[ $fail = 0 ]
