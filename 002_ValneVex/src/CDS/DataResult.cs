namespace ValneVex.CDS
{
    /// <summary>
    /// One value taken from an event line, with the kind of data it is.
    /// </summary>
    public class DataResult
    {
        public DataDeclaration.TypeOfData DataType { get; }
        public string Text { get; }

        public DataResult(DataDeclaration.TypeOfData dataType, string text)
        {
            DataType = dataType;
            Text = text;
        }
    }
}
