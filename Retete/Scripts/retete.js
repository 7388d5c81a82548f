// Retete's own page script (no library).
// A button with data-camp sets that field of its form to data-valoare, then submits the form.
// A text field with data-cauta asks that Autocomplete action (contains, maxRows) as the user types and
// lists the answers by the properties that data-arata names; a choice fills the fields of the form
// that data-umple maps ({"field": "property of the chosen item"}).
document.addEventListener('click', function (e) {
    var buton = e.target.closest('[data-camp]');
    if (buton) buton.form.elements[buton.getAttribute('data-camp')].value = buton.getAttribute('data-valoare');
});

document.addEventListener('input', function (e) {
    var camp = e.target;
    if (!camp.hasAttribute('data-cauta')) return;
    clearTimeout(camp.cautare);
    camp.cautare = setTimeout(function () { cauta(camp); }, 200);
});

function cauta(camp) {
    var lista = camp.nextElementSibling;
    if (!lista || lista.className != 'sugestii') {
        lista = document.createElement('div');
        lista.className = 'sugestii';
        camp.parentNode.insertBefore(lista, camp.nextSibling);
    }
    var cerere = new XMLHttpRequest();
    cerere.open('GET', camp.getAttribute('data-cauta') + '?contains=' + encodeURIComponent(camp.value) + '&maxRows=10');
    cerere.onload = function () {
        lista.innerHTML = '';
        JSON.parse(cerere.responseText).forEach(function (element) {
            var optiune = document.createElement('div');
            optiune.textContent = camp.getAttribute('data-arata').split(' ').map(function (nume) { return element[nume]; }).join(' ');
            optiune.onclick = function () {
                var umple = JSON.parse(camp.getAttribute('data-umple'));
                for (var nume in umple) camp.form.elements[nume].value = element[umple[nume]];
                lista.innerHTML = '';
            };
            lista.appendChild(optiune);
        });
    };
    cerere.send();
}
