using System.Collections.Generic;

namespace WelvoLio
{
    /// <summary>
    /// Plain data model for a device: identity, make and model, the room it belongs to, the driver
    /// behind it, and the attributes a user can configure. The two nested classes describe the
    /// driver and each configurable attribute. No logic runs here.
    /// </summary>
    public class Device
    {
        #region Public Properties

        public int Id { get; set; }

        public string Name { get; set; }

        public string Make { get; set; }

        public string Model { get; set; }

        /// <summary>
        /// Holds a room identifier as an int.
        /// </summary>
        public int RoomId { get; set; }

        public DriverInfo DriverInformation { get; set; }

        /// <summary>
        /// Starts as an empty list, so a new Device can have attributes added without a null check.
        /// </summary>
        public List<UserAttribute> UserAttributes { get; set; } = new List<UserAttribute>();

        #endregion Public Properties

        #region Public Classes

        /// <summary>
        /// Describes the driver that backs a device, including where it is stored and whether it is
        /// built in.
        /// </summary>
        public class DriverInfo
        {
            public string DriverVersion { get; set; }
            public string DriverGuid { get; set; }
            public string DriverPath { get; set; }
            public string DriverFolderPath { get; set; }
            public bool IsBuiltIn { get; set; }
        }

        /// <summary>
        /// One user-configurable setting, with its default value and label, its prompt mode,
        /// attribute and data types as ints, and a persisted value.
        /// </summary>
        public class UserAttribute
        {
            #region Public Properties

            public string Label { get; set; }

            public string Description { get; set; }

            public string AttributeId { get; set; }

            public string DefaultValue { get; set; }

            public string DefaultValueLabel { get; set; }

            public int UserPromptMode { get; set; }

            public int AttributeType { get; set; }

            public int DataType { get; set; }

            public bool RequiresPersistence { get; set; }

            public string PersistedValue { get; set; }



            #endregion Public Properties
        }
        #endregion Public Classes
    }
}
