/// <summary>
/// Highlightable items: target, gate, three boosters, three multis, nine boxes.
/// </summary>
public enum HighlitableElement{
    Target, Gate, 
    Booster1, Booster2, Booster3,  
    Multi1, Multi2, Multi3,  
    Box1, Box2, Box3, Box4, Box5, Box6, Box7, Box8, Box9
}
