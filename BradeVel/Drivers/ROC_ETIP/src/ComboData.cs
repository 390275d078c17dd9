/*
 * Holds one mutable data-type string and returns it from ToString, so the object prints as that
 * text.
 */
namespace BradeVel.Drivers.ROC_ETIP
{
    public class ComboData
    {
        private string m_DataType;

        public ComboData(string dataType)
        {
            m_DataType = dataType;
        }
        public string DataType
        {
            get { return m_DataType; }
            set { m_DataType = value; }
        }
        
        /// <summary>
        /// Reads the property each call, so text set through DataType after construction shows
        /// here; a null value yields null.
        /// </summary>
        public override string ToString()
        {
            return DataType;
        }
    }
}
