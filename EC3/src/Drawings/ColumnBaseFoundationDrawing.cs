namespace Drawings {
  internal partial class ColumnBaseFoundationDrawing : ConnectionDrawingBase {
  }
}
