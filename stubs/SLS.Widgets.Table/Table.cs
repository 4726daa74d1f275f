// Stand-in for the asset-store table widget SLS.Widgets.Table: columns (read-only text or input), rows of Datum whose
// elements hold the cell values; editing an input cell (EditCell, the player's `cell` command) calls the column's
// callback with the old and new value. It draws nothing.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SLS.Widgets.Table
{
    public class Table : MonoBehaviour
    {
        public List<Column> columns { get; } = new List<Column>();
        public DatumList data { get; } = new DatumList();

        public void ResetTable() { columns.Clear(); data.Clear(); }
        public void Initialize() { }
        public void StartRenderEngine() { }

        public Column AddTextColumn(string header, Sprite headerIcon, float minWidth, float maxWidth)
        {
            return AddColumn(null, header);
        }

        public Column AddInputColumn(Action<Datum, Column, string, string> onInputChange, string header, Sprite headerIcon, float minWidth, float maxWidth)
        {
            return AddColumn(onInputChange, header);
        }

        Column AddColumn(Action<Datum, Column, string, string> onInputChange, string header)
        {
            var c = new Column { idx = columns.Count, headerValue = header, onInputChange = onInputChange };
            columns.Add(c);
            return c;
        }

        /// <summary>The user edits the input cell at (row, col): the cell takes the text and the column's callback gets the old and new value.</summary>
        public void EditCell(int row, int col, string text)
        {
            Column c = columns[col];
            if (c.onInputChange == null) throw new InvalidOperationException("column " + col + " (" + c.headerValue + ") is read-only");
            Element e = data[row].elements[col];
            string old = e.value;
            e.value = text;
            c.onInputChange(data[row], c, old, text);
        }
    }

    public class Column
    {
        public enum HorAlignment { CENTER }
        public int idx;
        public string headerValue;
        public HorAlignment horAlignment { get; set; }
        internal Action<Datum, Column, string, string> onInputChange;
    }

    public class Datum
    {
        public string uid;
        public ElementList elements = new ElementList();
        public static Datum Body(string uid) { return new Datum { uid = uid }; }
    }

    public class Element
    {
        public string value { get; set; } = "";
    }

    public class ElementList : List<Element>
    {
        public void Add(string value) { Add(new Element { value = value }); }
    }

    public class DatumList : List<Datum>
    {
        public void Add(Datum d, bool isUpdatFromElement = false) { base.Add(d); }
    }
}
