using strange.extensions.signal.impl;

/// <summary>
/// Signal che viene emesso ogni qual volta faccio un reset sulla pila
/// dei comandi una/tutte le board
/// </summary>
public class ResetBoardDragStateDDDSignal : Signal {}
