using System.Collections.Generic;
using System.Drawing;

namespace BraveRex.Reporting.rMigraDoc {
  /// <summary>
  ///   Контейнер (столбец) для элементов отчета. <br />
  /// 
  /// Если элемент состоит из строк, то каждая строка обязана быть вставлена в отдельый ContainerElement.
  /// </summary>
  public class ColumnElement : IEnumerable<StemElement> {
    #region Enums

    public enum Alignment { aTop, aBottom };

    #endregion

    #region Fields

    readonly List<StemElement> _items;
    private PointF _snapPoint;
    readonly FooterOrHeader _owner;
    #endregion

    #region Class Members

    /// <summary>
    /// Yields from the live list, so adding or removing items while enumerating throws on the next
    /// step.
    /// </summary>
    public IEnumerator<StemElement> GetEnumerator () { foreach(var x in _items) { yield return x; } }
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () { return GetEnumerator(); }
    #endregion
    #region Properties

    public StemElement this[int i] {
      get { return _items[i]; }
      set { _items[i] = value; }
    }
    /// <summary>
    /// Количество элементов.
    /// </summary>
    public int Count {
      get { return _items.Count; }
    }

    public ColumnElement (FooterOrHeader owner) {
      _items = new List<StemElement>();
      _owner = owner;
      Clear();
    }

    public PointF SnapPoint {
      get => _snapPoint;
      set => _snapPoint = value;
    }

    /// <summary>
    /// A reference to the Container class that owns this column.
    /// </summary>
    public FooterOrHeader Owner {
      get { return _owner; }
    }
    #endregion
    #region Methods
    /// <summary>
    /// Each Add method returns the new element's index, which stays valid only until an insert or
    /// erase shifts later items.
    /// </summary>
    public int AddText(string controlMark, string text) {
      _items.Add(StemElement.CreateTextElement(this,controlMark, text));
      return _items.Count - 1;
    }
    public int AddImage(string controlMark,string path)
    {
      _items.Add(StemElement.CreateImageElement(this,controlMark, path));
      return _items.Count - 1;
    }
    /// <summary>
    /// Add special object.
    /// </summary>
    /// <param name="element"></param>
    /// <returns></returns>
    public int AddElement(StemElement element)
    {
      _items.Add(element);
      return _items.Count-1;
    }
    /// <summary>
    /// Insert an object to the defined position. 
    /// </summary>
    /// <param name="pos"></param>
    /// <param name="element"></param>
    /// <returns></returns>
    public int InsertElement(int pos,StemElement element)
    {
      // Clamps the position instead of throwing: a negative pos inserts at 0 and any pos at or
      // past Count appends. The returned index is where the element actually landed, e.g. pos 7 on
      // 3 items gives 3.
      int finalPos;
      if (pos < 0) pos = 0;
      if (pos < _items.Count) {
        _items.Insert(pos, element);
        finalPos= pos;
      }
      else {
        _items.Add(element);
        finalPos=_items.Count-1;
      }
      return finalPos;
    }
    /// <summary>
    /// Get the position index that equals Name (control mark).
    /// </summary>
    /// <param name="controlMark"></param>
    /// <returns></returns>
    public int GetElementPositionByControlMark(string controlMark)
    {
      var num = 0;
      int f=-1;
      // Check range.
      while(num < _items.Count)
      {
        // If Name equals request, we're done.
        if(_items[num].ControlMark == controlMark)
        {
          f = num;
          break;
        }

        // Iterate to next element.
        num++;
      }
      // Returns the first match, or -1 when nothing matches or the column is empty; duplicate
      // marks after the first are never reported.
      return f;
    }

    /// <summary>
    /// Get our position index in the _owner.
    /// </summary>
    /// <returns></returns>
    public int MyNumberIs()
    {
      var  f = -1;
      for(int i = 0; i < _owner.Count; i++ )
      {
        // Compares by reference, so this returns -1 if the owner does not hold this exact
        // instance.
        if(_owner[i] == this){
          f = i;
          break;
        }
      }
      return f;
    }
    /// <summary>
    /// Delete all items.
    /// </summary>
    public void Clear()
    {
      _items.Clear();
    }
    /// <summary>
    /// Разрушает по номеру(индексу) элемент
    /// </summary>
    /// <param name="pos">номер</param>
    public StemElement EraseElement(int pos)
    {
      // An out-of-range pos throws from the list before anything is removed.
      StemElement element = _items[pos];
      _items.RemoveAt(pos);
      return element;
    }
    #endregion
  }
}
