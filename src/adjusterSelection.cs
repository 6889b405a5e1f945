/// <summary>
/// Holds an integer operator choice and a double operand, with no checks on either. The
/// parameterless constructor starts them at -1 and 0.0.
/// </summary>
public class adjusterSelection {
    private int operatorSelection;
    private double operand;

    public adjusterSelection() {
        operatorSelection = -1;
        this.operand = 0.0;
    }

    public adjusterSelection(int operatorSelection, double operand) {
        this.operatorSelection = operatorSelection;
        this.operand = operand;
    }

    public int OperatorSelection { get { return operatorSelection; } set { operatorSelection = value; } }
    public double Operand { get { return operand; } set { operand = value; } }
}
