#!/usr/bin/env bash
# Installs, idempotently, what building and running the project need: Debian's 32-bit Mono
# (armhf on aarch64, i386 on x86_64) in .runtime/, Xvfb, the cross compiler for the C stand-ins,
# the NuGet packages, the stand-in natives of stubs/, and a font setting that gives the forms'
# "Microsoft Sans Serif" the same-sized Liberation Sans.
set -euo pipefail
top=$(cd "$(dirname "$0")/.." && pwd)
rt="$top/.runtime"
case "$(uname -m)" in
	aarch64|armv7l|armv8l) arch=armhf; cc=arm-linux-gnueabihf-gcc; ccpkg=gcc-arm-linux-gnueabihf ;;
	*) arch=i386; cc=i686-linux-gnu-gcc; ccpkg=gcc-i686-linux-gnu ;;
esac
tools="mono-complete xvfb x11-utils xdotool fonts-liberation $ccpkg"
libs="libc6 libgcc-s1 zlib1g libgssapi-krb5-2 libcairo2 libexif12 libfontconfig1 libgif7 libglib2.0-0 libharfbuzz0b libjpeg62-turbo libpango-1.0-0 libpangocairo-1.0-0 libpng16-16 libtiff6 libx11-6"
need=""
for p in $tools; do dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"; done
for p in $libs; do dpkg -s "$p:$arch" >/dev/null 2>&1 || need="$need $p:$arch"; done
if [ -n "$need" ]; then
	export DEBIAN_FRONTEND=noninteractive
	dpkg --print-foreign-architectures | grep -qx "$arch" || [ "$(dpkg --print-architecture)" = "$arch" ] || dpkg --add-architecture "$arch"
	apt-get update -q
	apt-get install -y -q $tools
	apt-get install -y -q $(for p in $libs; do echo "$p:$arch"; done)
fi
if [ ! -x "$rt/usr/bin/mono-sgen" ] || [ ! -e "$rt/usr/lib/libgdiplus.so.0" ]; then
	mkdir -p "$rt/debs"
	(cd "$rt/debs" && apt-get download mono-runtime-sgen:$arch mono-runtime-common:$arch libgdiplus:$arch)
	for d in "$rt"/debs/*.deb; do dpkg-deb -x "$d" "$rt"; done
fi
sed -e "s|\$mono_libdir|$rt/usr/lib|g" \
    -e "s|target=\"[^\"]*libgdiplus[^\"]*\"|target=\"$rt/usr/lib/libgdiplus.so.0\"|g" /etc/mono/config > "$rt/config"
for dll in stubs KERNEL32.dll; do
	sed -i "s|</configuration>|\t<dllmap dll=\"$dll\" target=\"$rt/lib/libstubs.so\" os=\"!windows\"/>\n</configuration>|" "$rt/config"
done
cat > "$rt/fonts.conf" <<CONF
<?xml version="1.0"?>
<!DOCTYPE fontconfig SYSTEM "fonts.dtd">
<fontconfig>
	<include>/etc/fonts/fonts.conf</include>
	<match target="pattern">
		<test name="family"><string>Microsoft Sans Serif</string></test>
		<edit name="family" mode="assign" binding="strong"><string>Liberation Sans</string></edit>
	</match>
</fontconfig>
CONF
mkdir -p "$rt/lib"
$cc -shared -fPIC -O2 -o "$rt/lib/libstubs.so" "$top"/stubs/native/*.c -lpthread
