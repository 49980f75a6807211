/*
 * Holds one board-state sub-goal: a minimum multiplier factor, an optional color and a required
 * side, with equality over all three fields.
 */
using System;

public class BoardStateParameter : MultiplierParameter, IBoardStateParameter, IEquatable<IBoardStateParameter> {
    
    public BoardStateParameter(int factor, GameColors color, IDSides side) {
        Init(factor, color, side);
    }
    public BoardStateParameter(int factor, IDSides side) {
        Init(factor, GameColors.NO_COLOR, side);
    }

    private void Init(int factor, GameColors color, IDSides side) {
        // Side is mandatory because the updater command uses it to pick which multiplier to read,
        // so NO_SIDE throws from either constructor.
        if(side == IDSides.NO_SIDE) {
            throw new Exception("Per il BoardStateTarget la side è obbligatoria (Hai inserito NO_SIDE come parametro)");
        }
        this.Factor = factor;
        this.Color = color;
        this.Side = side;
    }

    public bool Equals(IBoardStateParameter other) {
        return Factor == other.Factor && Color == other.Color && Side == other.Side;
    }
}
