using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Stores the magic tools to use from a list and returns them as an array.
/// </summary>
public interface IMTShopModel  {

    void SetMTtoUse (IList<IDMagicTools> mtToUse);
    IDMagicTools[] GetMTtoUse ();

}
