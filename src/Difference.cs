/*
 * Holds one difference found between two objects: the type and property (and child property)
 * involved, each object's ID and value as text, and a description.
 */
namespace AutoMate.Constructs.v11
{
    public class Difference
    {
        #region Fields...

        public string TypeName { get; set; }
        public string PropertyName { get; set; }
        public string ChildPropertyName { get; set; }
        public string FirstObjectID { get; set; }
        public string SecondObjectID { get; set; }
        public string FirstValue { get; set; }
        public string SecondValue { get; set; }
        public string Description { get; set; }

        #endregion

        #region Methods
        /// <summary>
        /// Copies all eight string properties; strings are immutable, so the copy can be changed
        /// without touching the original.
        /// </summary>
        public Difference Clone()
        {
            var clone = new Difference();

            clone.ChildPropertyName = ChildPropertyName;
            clone.Description = Description;
            clone.FirstObjectID = FirstObjectID;
            clone.FirstValue = FirstValue;
            clone.PropertyName = PropertyName;
            clone.SecondObjectID = SecondObjectID;
            clone.SecondValue = SecondValue;
            clone.TypeName = TypeName;

            return clone;
        }

        #endregion
    }
}
