using UnityEngine;

/// <summary>
/// Checks, by game object or by box id, whether a nume is boxable, and checks whether a magic tool
/// is usable on a box.
/// </summary>
public interface IBoxableChecker {

    bool isNumeBoxable (GameObject boxGOName);
    bool isNumeBoxable (IDBoxes idBox);

    bool isMagicToolUsable (IDBoxes idBox);
    
}
