#!/usr/bin/env bash
# Runs the built program in a fresh folder per test, with a key on standard input.
exe=$(cd "$(dirname "$0")/.." && pwd)/bin/Release/net48/CreateShortcutFile.exe
src='.\startdazn' dst='C:\clich\conpass\startdazn'
tmp=$(mktemp -d); trap 'rm -rf "$tmp"' EXIT
passed=0 failed=0
begin() { name=$1 ok=1; mkdir "$tmp/$1" && cd "$tmp/$1"; }
start() { out=$(echo | LANG=C.UTF-8 xvfb-run -a mono "$exe" 2>&1); rc=$?; }
expect() { [ "$2" = "$3" ] || { echo "FAIL $name, $1: got [$2], want [$3]"; ok=0; }; }
end() { [ $ok = 1 ] && passed=$((passed + 1)) || failed=$((failed + 1)); }
ended_with() { expect "exit code" "$rc" 0; expect "message" "$(grep -oF "$1" <<< "$out")" "$1"; }
destination() { [ -d "$dst" ] && cd "$dst" && echo folder && find . -mindepth 1 | sort && cat ./* 2>/dev/null; }

begin copy
mkdir -p "$src/sub" "$dst"
echo one > "$src/a.txt"; echo two > "$src/b.txt"; echo deep > "$src/sub/c.txt"; echo old > "$dst/stale.txt"
start
ended_with 'ファイルコピーを完了しました.'
expect "destination" "$(destination)" "$(printf 'folder\n./a.txt\n./b.txt\none\ntwo')"
end

begin missing-source
start
ended_with 'ファイルのコピーに失敗しました.'
expect "destination" "$(destination)" folder
echo old > "$dst/stale.txt"
start
expect "kept destination" "$(destination)" "$(printf 'folder\n./stale.txt\nold')"
end

echo "$passed passed, $failed failed"
[ $failed = 0 ]
