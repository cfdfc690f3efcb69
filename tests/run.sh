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

echo "$pass passed, $fail failed"
[ $fail = 0 ]
