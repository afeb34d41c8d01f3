#!/bin/bash
# Builds both programs, then runs each as a user would, a picture's path typed at its prompt.
cd "$(dirname "$0")/.." || exit 2
dotnet build -v q 001_TesseractTest/src/TesseractTest.csproj || exit 1
dotnet build -v q 002_PictureMetaTest/src/PictureMetaTest.csproj || exit 1
meta=002_PictureMetaTest/src/bin/Debug/net48/PictureMetaTest.exe
ocr=001_TesseractTest/src/bin/Debug/net48/TesseractTest.exe
out=$(mktemp) bare=$(mktemp -d) pass=0 fail=0

# check PROGRAM PICTURE LINE...: passes when each LINE stands whole in what the program prints.
check() {
  local program=$1 picture=$2 line ok=1; shift 2
  echo "$picture" | mono "$program" > "$out" 2>&1
  for line; do grep -aqxF -- "$line" "$out" || { echo "FAIL $program $picture: no line '$line'"; ok=0; }; done
  [ $ok = 1 ] && pass=$((pass + 1)) || fail=$((fail + 1))
}

check $meta tests/exif.jpg Canon "EOS 5D" "Meta 282 : Type 5 non supporté." Fin
check $meta tests/plain.bmp "Cette image n'a pas de méta..." Fin
check $ocr tests/texte.png "Texte analysé :" "Le café était très bon" "à la fenêtre" Fin
# Without fra.traineddata beside it, Init fails.
cp ${ocr%/*}/*.exe ${ocr%/*}/*.dll "$bare"
check "$bare/TesseractTest.exe" tests/texte.png "Erreur d'initialisation..." Fin

echo "$pass passed, $fail failed"
[ $fail = 0 ]
