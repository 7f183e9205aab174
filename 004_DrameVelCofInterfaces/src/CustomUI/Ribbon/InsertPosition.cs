using System;

namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public class InsertPosition
    {
        public enum InsertPositionEnum
        {
            InsertAfter = 0,
            InsertAfterMso = 1,
            InsertAfterQ = 2,
            InsertBefore = 3,
            InsertBeforeMso = 4,
            InsertBeforeQ = 5
        };

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="position">the position in which to insert this object (among siblings at the same level)</param>
        /// <param name="id">The id of the object of which we want the before/after. This can be an MSO id as well,
        /// <example>beforeId="sap-erp-cof-SampleTab"</example> or <example> beforeMsoId="TabHome".</example>
        /// </param>
        public InsertPosition(InsertPositionEnum position, string id)
        {
            if (string.IsNullOrEmpty(id))
                throw new ArgumentException("No Id provided.");

            Position = position;
            Id = id;
        }

        public InsertPosition()
        {
        }

        public virtual InsertPositionEnum Position { get; set; }

        public virtual string Id { get; set; }

        /// <summary>
        /// Maps the enum to the ribbon XML attribute name. Plain InsertAfter/InsertBefore are
        /// emitted as the Q (qualified id) variants, and the Mso variants are kept for built-in
        /// controls.
        /// </summary>
        public string PositionTag
        {
            get
            {
                switch (Position)
                {
                    case InsertPositionEnum.InsertAfterMso:
                        return "insertAfterMso";
                    case InsertPositionEnum.InsertAfter:
                    case InsertPositionEnum.InsertAfterQ:
                        return "insertAfterQ";

                    case InsertPositionEnum.InsertBeforeMso:
                        return "insertBeforeMso";
                    case InsertPositionEnum.InsertBefore:
                    case InsertPositionEnum.InsertBeforeQ:
                        return "insertBeforeQ";
                    // Reached only for values cast into the enum outside its defined members.
                    default:
                        throw new ArgumentOutOfRangeException("Unknown enum value");
                }
            }
        }
    }
}
