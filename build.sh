#!/bin/bash
# Устанавливает всё, что нужно для сборки и тестов (Mono, 32-битный Mono, пакеты заглушек),
# собирает решение и запускает тесты под 32-битным Mono с MONO_IOMAP=all.
#   ./build.sh          - установка, сборка, тесты
#   ./build.sh install  - только установка
#   ./build.sh build    - установка и сборка
#   ./build.sh example IMAGE - установка, сборка и пример клиента SDK на изображении IMAGE
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$(pwd)
MONO32=$ROOT/.mono32
export DEBIAN_FRONTEND=noninteractive DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1

case "$(uname -m)" in
  aarch64|arm64) ARCH32=armhf ;;
  x86_64|amd64) ARCH32=i386 ;;
  *) ARCH32= ;;
esac

apt_updated=
apt_install() {
  local missing=()
  for p in "$@"; do dpkg -s "$p" >/dev/null 2>&1 || missing+=("$p"); done
  [ ${#missing[@]} -eq 0 ] && return 0
  [ -n "$apt_updated" ] || { apt-get update -qq; apt_updated=1; }
  apt-get install -y -qq --no-install-recommends "${missing[@]}" >/dev/null
}

install_all() {
  # tesseract (eng, rus) и pdftoppm - для заглушки движка, gcc - для ее моста
  apt_install mono-complete gcc tesseract-ocr tesseract-ocr-eng tesseract-ocr-rus poppler-utils fonts-dejavu-core
  case "$ARCH32" in
    armhf) apt_install gcc-arm-linux-gnueabihf libc6-dev-armhf-cross ;;
    i386) apt_install gcc-i686-linux-gnu libc6-dev-i386-cross ;;
  esac
  [ -n "$ARCH32" ] || return 0
  if [ ! -x "$MONO32/usr/bin/mono-sgen" ]; then
    if ! dpkg --print-foreign-architectures | grep -qx "$ARCH32"; then
      dpkg --add-architecture "$ARCH32"; apt_updated=
    fi
    [ -n "$apt_updated" ] || { apt-get update -qq; apt_updated=1; }
    # зависимости libgdiplus:ARCH32 (сам libgdiplus:ARCH32 не ставится: он вытеснил бы 64-битный)
    local deps
    deps=$(apt-cache depends --no-recommends --no-suggests "libgdiplus:$ARCH32" | sed -n 's/^ *Depends: //p' | sed "s/:$ARCH32\$//" | sort -u | sed "s/\$/:$ARCH32/")
    apt_install "libc6:$ARCH32" "libgcc-s1:$ARCH32" "libgssapi-krb5-2:$ARCH32" "zlib1g:$ARCH32" $deps
    local tmp; tmp=$(mktemp -d)
    (cd "$tmp" && apt-get download -qq "mono-runtime-sgen:$ARCH32" "mono-runtime-common:$ARCH32" "libgdiplus:$ARCH32")
    rm -rf "$MONO32"; mkdir -p "$MONO32"
    for d in "$tmp"/*.deb; do dpkg -x "$d" "$MONO32"; done
    rm -rf "$tmp"
    ln -sf libmono-native.so.0.0.0 "$MONO32/usr/lib/libmono-native.so"
    ln -sf libmono-native.so.0.0.0 "$MONO32/usr/lib/libmono-native.so.0"
  fi
  mkdir -p "$MONO32/bin"
  # Mono отдает kernel32.dll себе самой (__Internal): вызовы, на которые отвечает мост заглушки, - в libkernel32.so
  sed -e "s|\$mono_libdir/|$MONO32/usr/lib/|g" \
      -e 's|^\(\s*\)\(<dllentry dll="__Internal" name="ZeroMemory".*\)$|\1\2\n\1<dllentry dll="libkernel32.so" name="LoadLibraryEx" target="LoadLibraryEx"/>\n\1<dllentry dll="libkernel32.so" name="GetCurrentProcessId" target="GetCurrentProcessId"/>\n\1<dllentry dll="libkernel32.so" name="ProcessIdToSessionId" target="ProcessIdToSessionId"/>|' \
      /etc/mono/config > "$MONO32/config"
  cat > "$MONO32/bin/mono" <<WRAP
#!/bin/sh
# MONO_CONFIG and LD_LIBRARY_PATH reach the programs that Mono starts in turn
export LD_LIBRARY_PATH="$MONO32/usr/lib\${LD_LIBRARY_PATH:+:\$LD_LIBRARY_PATH}" MONO_CONFIG="$MONO32/config"
exec "$MONO32/usr/bin/mono-sgen" "\$@"
WRAP
  chmod +x "$MONO32/bin/mono"
}

# Mono, под которым работают SDK, пример и тесты: 32-битный, если машина его исполняет
CC=gcc
select_mono() {
  if [ -x "$MONO32/bin/mono" ] && "$MONO32/bin/mono" --version >/dev/null 2>&1; then
    export PATH="$MONO32/bin:$PATH"
    case "$ARCH32" in armhf) CC=arm-linux-gnueabihf-gcc ;; i386) CC=i686-linux-gnu-gcc ;; esac
  else
    echo "build.sh: this machine cannot run 32-bit code; using the 64-bit Mono (RecognitionEngine.Init refuses a 64-bit process)" >&2
  fi
  export MONO_IOMAP=all
}

# Установленный продукт, как его ждет RecognitionEngine.Init: Engine/Bin (заглушка движка: мост как FCEngine.dll),
# Modules/Recognition, Templates
PRODUCT=$ROOT/.product
build_all() {
  dotnet build PassportReaderSdk.slnx -c Release -nologo -v q
  local bin=$PRODUCT/Engine/Bin
  mkdir -p "$bin" "$PRODUCT/Modules/Recognition" "$PRODUCT/Templates"
  "$CC" -shared -fPIC -O2 -Wl,-soname,FCEngine.dll -o "$bin/FCEngine.dll" stubs/FCEngine/bridge.c -ldl
  for lib in kernel32 ole32 User32 Wtsapi32; do ln -sf FCEngine.dll "$bin/lib$lib.so"; done
  cp stubs/FCEngine/bin/Release/net48/FCEngine.Stub.dll stubs/FCEngine/bin/Release/net48/Interop.FCEngine.dll "$bin/"
  # реестр машины у Mono - папка: свой, чтобы не трогать настоящий
  export LD_LIBRARY_PATH="$bin${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}" PASSPORTREADER_PRODUCT="$PRODUCT" MONO_REGISTRY_PATH="$PRODUCT/registry"
}

# Пример: шаблон из example/template ставится в Templates загрузчиком шаблонов проекта, затем клиент SDK
run_example() {
  local bin=example/bin/Release/net48
  [ -n "${1:-}" ] || { echo "usage: ./build.sh example IMAGE" >&2; exit 2; }
  csharp -r:"$bin/TORLATIX.Tools.dll" -r:"$bin/TORLATIX.Objects.dll" -r:"$bin/TORLATIX.TemplateStorage.dll" -e \
    "TORLATIX.Objects.WorkTemplate t; var r = TORLATIX.TemplateStorage.TemplateInstaller.LoadTemplate(\"example/template\", out t); if (t == null) throw new System.Exception(r.GetListing()); t.Save(\"$PRODUCT/Templates/Passport_RU.drdot\");"
  mono "$bin/PassportReaderExample.exe" "$(readlink -f "$1")" "$PRODUCT"
}

install_all
[ "${1:-}" = install ] && exit 0
select_mono
build_all
[ "${1:-}" = build ] && exit 0
[ "${1:-}" = example ] && { run_example "${2:-}"; exit; }
dotnet test tests/PassportReaderSdk.Tests.csproj -c Release --no-build -nologo -v q
