#!/bin/sh
# Stand-in for the fiscal printer's program (FPrintExe in Retete/Web.config). VanzariController
# writes the receipt's input file (FPrintInput) and starts this program with that file as its argument.
# The real program drives the fiscal printer; this stand-in prints nothing: it reads the input file and
# appends what the receipt would show to a log beside it (same name, extension .log):
#   S,...;name;price;quantity;...   an item sold
#   T,...;type;amount;...           a payment (type 0 cash, 2 transfer, 3 meal vouchers); no amount = the rest
intrare="$1"
nume=$(basename "$intrare")
jurnal="$(dirname "$intrare")/${nume%.*}.log"
awk -F';' -v ora="$(date '+%Y-%m-%d %H:%M:%S')" '
function tip(cod) { return cod == 0 ? "Numerar" : cod == 2 ? "Virament" : cod == 3 ? "Tichete de masa" : "Plata tip " cod }
BEGIN { print "---- bon fiscal " ora }
$1 ~ /^S,/ { valoare = $3 * $4; total += valoare; printf "%-19s %8.3f x %9.2f = %10.2f\n", $2, $4, $3, valoare }
$1 ~ /^T,/ {
    if (!totalScris) { printf "TOTAL %40.2f\n", total; totalScris = 1 }
    suma = $3 == "" ? total - platit : $3 + 0; platit += suma
    printf "%-25s %20.2f\n", tip($2), suma
}
END { if (platit > total) printf "REST %41.2f\n", platit - total }
' "$intrare" >> "$jurnal"
