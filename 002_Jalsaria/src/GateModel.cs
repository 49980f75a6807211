/// <summary>
/// Tracks what sits in the gate, a nume model or an MT id, with flags that mark at most one as
/// present. Inserting one clears the other's flag and the empty flag. svoutaGate clears both flags
/// and marks the gate empty but keeps the stored values, so getNume and getMt still return the last
/// ones inserted.
/// </summary>
public class GateModel : IGateModel
{
    private NumeModel numeModel;
    private IDMagicTools mtID;

    private bool gateIsEmpty;
    private bool aNumeIsInGate;
    private bool aMTisInGate;

    public GateModel()
    {
        gateIsEmpty = true;
        aNumeIsInGate = false;
        aMTisInGate = false;
    }

    public void insertNume(NumeModel nume)
    {
        numeModel = nume;
        aNumeIsInGate = true;
        aMTisInGate = false;
        gateIsEmpty = false;
    }

    public bool isThereNume()
    {
        return aNumeIsInGate;
    }

    public NumeModel getNume()
    {
        return numeModel;
    }

    public void insertMt(IDMagicTools id)
    {
        mtID = id;
        aMTisInGate = true;
        aNumeIsInGate = false;
        gateIsEmpty = false;
    }

    public bool isThereMT()
    {
        return aMTisInGate;
    }

    public IDMagicTools getMt()
    {
        return mtID;
    }

    public void svoutaGate()
    {
        aMTisInGate = false;
        aNumeIsInGate = false;
        gateIsEmpty = true;
    }

    public bool isGateEmpty()
    {
        return gateIsEmpty;
    }
}
