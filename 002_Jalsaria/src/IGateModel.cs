 

/// <summary>
/// A gate holding a nume or a magic tool id, with insert, query, get and svoutaGate operations and
/// an emptiness check.
/// </summary>
public interface IGateModel  {

    void insertNume (NumeModel nume);
    bool isThereNume ();
    NumeModel getNume ();
    void insertMt(IDMagicTools id );
    bool isThereMT ();
    IDMagicTools getMt();
    void svoutaGate();
    bool isGateEmpty();
    
}
