/// <summary>
/// Makes a part draggable until it sits in its slot, which removes this component again.
/// </summary>
public class PaintDrag : Drag
{
}
