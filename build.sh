#!/usr/bin/env bash
# Installs what is missing (Mono from Debian, a 32-bit Mono beside it), builds, and then
#   ./build.sh test               runs the tests in the 32-bit Mono
#   ./build.sh start [worksheet]  starts the host stand-in on a worksheet file or standard input
set -euo pipefail
here=$PWD
cd "$(dirname "$0")"
MONO32=${MONO32:-/opt/mono32}
export DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1

install() {
	local sudo=""
	[ "$(id -u)" = 0 ] || sudo=sudo
	if [ ! -f /usr/lib/mono/4.5/Facades/System.Runtime.dll ]; then
		$sudo apt-get update -qq
		$sudo env DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-devel >/dev/null
	fi
	if [ "$(uname -m)" != x86_64 ] && ! command -v qemu-i386 >/dev/null; then
		$sudo env DEBIAN_FRONTEND=noninteractive apt-get install -y -qq qemu-user >/dev/null
	fi
	if [ ! -x "$MONO32/usr/bin/mono-sgen" ]; then
		# Debian's i386 Mono runtime, unpacked beside the machine's Mono, whose managed libraries it shares.
		dpkg --print-foreign-architectures | grep -qx i386 || $sudo dpkg --add-architecture i386
		$sudo apt-get update -qq
		local debs; debs=$(mktemp -d)
		(cd "$debs" && chmod 777 . && apt-get download mono-runtime-sgen:i386 mono-runtime-common:i386 libc6:i386 zlib1g:i386 \
			libgcc-s1:i386 libgssapi-krb5-2:i386 libkrb5-3:i386 libk5crypto3:i386 libcom-err2:i386 \
			libkrb5support0:i386 libkeyutils1:i386 libssl3:i386 >/dev/null 2>&1)
		$sudo mkdir -p "$MONO32"
		for deb in "$debs"/*.deb; do $sudo dpkg -x "$deb" "$MONO32"; done
		sed "s|\$mono_libdir|$MONO32/usr/lib|g" /etc/mono/config | $sudo tee "$MONO32/config" >/dev/null
		rm -rf "$debs"
	fi
}

# Runs a .NET program in the 32-bit Mono; MONO_IOMAP lets the code's backslash paths (bin\win32) stay.
mono32() {
	local run=()
	[ "$(uname -m)" = x86_64 ] || run=(qemu-i386)
	MONO_IOMAP=all MONO_CONFIG="$MONO32/config" "${run[@]}" "$MONO32/lib/ld-linux.so.2" \
		--library-path "$MONO32/lib/i386-linux-gnu:$MONO32/usr/lib/i386-linux-gnu:$MONO32/usr/lib" \
		"$MONO32/usr/bin/mono-sgen" "$@"
}

install
case "${1:-}" in
test)
	dotnet build tests/MatlabCppMathLibrary.Tests -c Release -v q -nologo
	runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
	mono32 "$runner" tests/MatlabCppMathLibrary.Tests/bin/Release/net48/MatlabCppMathLibrary.Tests.dll -noshadow -noappdomain
	;;
start)
	dotnet build stubs/SMathStudio -c Release -v q -nologo >&2
	host=$PWD/stubs/SMathStudio/bin/Release/net48/SMathStudio.exe
	cd "$here"
	mono32 "$host" "${@:2}"
	;;
*)
	echo "usage: $0 test | start [worksheet]" >&2
	exit 2
	;;
esac
