/*
 * Event arguments that carry a user attribute's id and its value as text; the subclasses take a
 * string, bool or ushort value and turn it into that text before the base stores it.
 */
using System;

namespace WelvoLio
{
    /// <summary>
    /// A user attribute value pushed to a protocol; the value is also given as text.
    /// </summary>
    public class UserAttributeValueEventArgs : EventArgs
    {
        public UserAttributeValueEventArgs(string attributeId, string attributeValue)
        {
            AttributeId = attributeId;
            AttributeValue = attributeValue;
        }

        public string AttributeId { get; }
        public string AttributeValue { get; }
    }

    public class UserAttributeStringValueListEventArgs : UserAttributeValueEventArgs
    {
        public UserAttributeStringValueListEventArgs(string attributeId, string attributeValue) : base(attributeId, attributeValue) { }
    }

    public class UserAttributeBoolValueEventArgs : UserAttributeValueEventArgs
    {
        /// <summary>
        /// bool.ToString gives "True" or "False" with a capital letter, so a receiver that compares
        /// the text must match that case.
        /// </summary>
        public UserAttributeBoolValueEventArgs(string attributeId, bool attributeValue) : base(attributeId, attributeValue.ToString()) { }
    }

    public class UserAttributeUshortValueEventArgs : UserAttributeValueEventArgs
    {
        public UserAttributeUshortValueEventArgs(string attributeId, ushort attributeValue) : base(attributeId, attributeValue.ToString()) { }
    }
}
