public class unitConverterSelection {
    private int measurementSelection;
    private int inputUnitSelection;
    private int outputUnitSelection;

    /// <summary>
    /// Measurement follows the unit converter's list: 0 pressure, 1 temperature, 2 length, 3 time.
    /// The unit indexes are the positions in that measurement's unit lists.
    /// </summary>
    public unitConverterSelection(int measurementSelection, int inputUnitSelection, int outputUnitSelection) {
        this.measurementSelection = measurementSelection;
        this.inputUnitSelection = inputUnitSelection;
        this.outputUnitSelection = outputUnitSelection;
    }

    public int MeasurementSelection { get { return measurementSelection; } set { measurementSelection = value; } }
    public int InputUnitSelection { get { return inputUnitSelection; } set { inputUnitSelection = value; } }
    public int OutputUnitSelection { get { return outputUnitSelection; } set { outputUnitSelection = value; } }
}
