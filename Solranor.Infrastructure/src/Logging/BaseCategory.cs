/*
 * Defines a fixed set of logging categories, each pairing a display name with a numeric code.
 * Codes group by thousands per area, and System's sub-areas use hundreds, such as 1100 for IO and
 * 1200 for network.
 */
namespace Solranor.Infrastructure.Logging
{
    public class BaseCategory
    {
        public static readonly BaseCategory None = new BaseCategory("None", 0);
        public static readonly BaseCategory System = new BaseCategory("System", 1000);
        public static readonly BaseCategory SystemIo = new BaseCategory("System_IO", 1100);
        public static readonly BaseCategory SystemNetWork = new BaseCategory("System_NetWork", 1200);
        public static readonly BaseCategory SharePoint = new BaseCategory("SharePoint", 2000);
        public static readonly BaseCategory Crm = new BaseCategory("CRM", 3000);
        public static readonly BaseCategory SqlServer = new BaseCategory("SQLServer", 4000);
        public static readonly BaseCategory Application = new BaseCategory("Application", 5000);
        /// <summary>
        /// Protected, so only this class or a subclass can create categories. Nothing here checks
        /// that names or codes are unique.
        /// </summary>
        protected BaseCategory(string internalName, uint internalValue)
        {
            InternalValue = internalValue;
            InternalName = internalName;
        }
        public uint InternalValue { get; protected set; }
        public string InternalName { get; protected set; }
    }
}
