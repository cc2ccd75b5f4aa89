// The EVVOZOGrid's script: a data row (and its second row) under the mouse takes the hover colour.
var evvozoGridHoverColor = "";
var evvozoGridHoverRows = [];

function setHoverColor(color) {
    evvozoGridHoverColor = color;
}

function hoverOffTable() {
    for (var i = 0; i < evvozoGridHoverRows.length; i++) {
        evvozoGridHoverRows[i].row.style.backgroundColor = evvozoGridHoverRows[i].color;
    }
    evvozoGridHoverRows = [];
}

function hoverOnRow(id) {
    hoverOffTable();
    var row = document.getElementById(id) || (window.event && window.event.currentTarget);
    var rows = [row, document.getElementById((row && row.id ? row.id : id) + "_second")];
    for (var i = 0; i < rows.length; i++) {
        if (rows[i]) {
            evvozoGridHoverRows.push({ row: rows[i], color: rows[i].style.backgroundColor });
            rows[i].style.backgroundColor = evvozoGridHoverColor;
        }
    }
}
