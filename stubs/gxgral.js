/* Stand-in for the GeneXus client runtime (gxgral.js and friends): only what the panels' HTML calls.
   Field checks are left to the server; events post the form; grids are drawn from their ContainerData JSON. */
var gx = (function () {
  function ok() { return true; }
  var gx = {
    grids: {},  // per-grid client definitions (the panel's own .js sets e.g. gx.grids.Grid1 = {titles: [...]})
    evt: {
      onkeyup: ok, onkeypress: ok, onfocus: ok, onchange: ok, onblur: ok, setGridEvt: ok,
      execEvt: function (name) {
        var form = document.getElementById('MAINFORM');
        form.elements['_EventName'].value = name;
        form.submit();
        return false;
      }
    },
    csv: { validForm: ok },
    num: { valid_integer: ok, valid_decimal: ok },
    date: { valid_date: ok }
  };

  function el(tag, parent, text) {
    var e = document.createElement(tag);
    if (text !== undefined) e.textContent = text;
    if (parent) parent.appendChild(e);
    return e;
  }

  function hidden(parent, name, value) {
    var input = el('input', parent);
    input.type = 'hidden';
    input.name = name;
    input.value = value;
  }

  function drawCell(td, cell) {
    if (cell.type === 'bitmap') {
      var img = el('img', td);
      img.src = cell.value;
      img.style.cursor = 'pointer';
      img.onclick = function () { gx.evt.execEvt(cell.event); };
    } else {
      td.appendChild(document.createTextNode(String(cell.text).replace(/^\s+|\s+$/g, '')));
    }
  }

  function drawGrid(data) {
    var div = document.getElementById(data.GridName + 'ContainerDiv');
    var rows = data.Rows || [];
    if (!div || !rows.length) return;
    var titles = (gx.grids[data.GridName] || {}).titles || [];
    var table = el('table', div), tbody = el('tbody', table), tr = el('tr', tbody), i;
    table.className = data.Class || 'Grid';
    if (data.Cellpadding) table.cellPadding = data.Cellpadding;
    if (data.Cellspacing) table.cellSpacing = data.Cellspacing;
    for (i = 0; i < rows[0].length; i++) {
      if (rows[0][i].visible) el('th', tr, titles[i] || '');
    }
    for (var r = 0; r < rows.length; r++) {
      tr = el('tr', tbody);
      for (i = 0; i < rows[r].length; i++) {
        var cell = rows[r][i];
        hidden(div, cell.name, cell.value);
        if (cell.visible) drawCell(el('td', tr), cell);
      }
    }
  }

  function init() {
    var inputs = document.querySelectorAll('input[type=hidden]');  // a static list: drawing adds inputs
    for (var i = 0; i < inputs.length; i++) {
      if (/ContainerData$/.test(inputs[i].name)) {
        drawGrid(JSON.parse(inputs[i].value));
      }
    }
    document.body.style.opacity = 1;
  }

  window.addEventListener('load', init);
  return gx;
})();
