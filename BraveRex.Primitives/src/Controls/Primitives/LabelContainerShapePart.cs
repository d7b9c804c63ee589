/*
 * Keeps one label text for a group of child label parts: setting Text stores it and copies it into
 * each current child.
 */
namespace BraveRex.Controls.Primitives {
	using netDxf.Entities;
	using Color=System.Windows.Media.Color;

	public partial class LabelContainerShapePart : ContainerShapePartGeneric<ILabelShapePart>, ILabelShapePart {
		private string _text;
		public string Text {
			get{
				return _text;
			}
			set {
				_text = value;
				foreach(var part in Children)
					part.Text = _text;
			}
		}
		public LabelContainerShapePart(string name) : this(name, name){
			
		}
	}
}
