 

/// <summary>
/// A board element whose dragging can be switched on or off, and which can return to its parent
/// position.
/// </summary>
public interface IBoardDraggableElement  {

    bool IsBeingDragged { get; }

    void BackToParentPosition();
    void MakeMeDraggable();
    void MakeMeNotDraggable();
    
}
