// Stand-in for the outside client-side suggest script (not in the commit) that the lookup boxes of
// CrmWinWebLib ControlGen.GenLookUpDAT were written for: each text box carrying action="../WebTools/SFDataSource.aspx",
// columns and capture asks action?q=<typed>&type=<box id, the column> as the user types; the answer is a JavaScript
// array of rows (new Array(new Array("value"),...)); the rows are listed under the box, and a clicked row's
// column number <capture> goes into the box (<columns> columns shown).
window.addEventListener('load', function () {
    var boxes = document.querySelectorAll('input[action]');
    for (var i = 0; i < boxes.length; i++) suggest(boxes[i]);
});

function suggest(box) {
    var list = document.createElement('div');
    list.style.cssText = 'position:absolute;background:#fff;border:1px solid #999;cursor:pointer;display:none';
    document.body.appendChild(list);
    box.setAttribute('autocomplete', 'off');
    box.addEventListener('blur', function () { list.style.display = 'none'; });
    box.addEventListener('input', function () {
        var xhr = new XMLHttpRequest();
        xhr.open('GET', box.getAttribute('action') + '?q=' + encodeURIComponent(box.value) + '&type=' + encodeURIComponent(box.id));
        xhr.onload = function () {
            var rows = eval(xhr.responseText), columns = +box.getAttribute('columns') || 1, capture = +box.getAttribute('capture') || 1;
            list.innerHTML = '';
            for (var r = 0; r < rows.length; r++) {
                if (rows[r].join('').trim() == '') continue;   // SFDataSource ends its array with a blank row
                var item = document.createElement('div');
                item.textContent = rows[r].slice(0, columns).join(' ');
                item.onmousedown = pick(rows[r][capture - 1]);
                list.appendChild(item);
            }
            var at = box.getBoundingClientRect();
            list.style.left = (at.left + window.scrollX) + 'px';
            list.style.top = (at.bottom + window.scrollY) + 'px';
            list.style.display = list.firstChild ? 'block' : 'none';
        };
        xhr.send();
    });

    function pick(value) {
        return function () { box.value = value; list.style.display = 'none'; };
    }
}
