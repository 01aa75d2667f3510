namespace JALRABEX.Utility
{
    /// <summary>
    /// Email Address Class
    /// </summary>
    public class NorsaVexEmailAddress
    {
        /// <summary>
        /// Email Address
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// Name 
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Company
        /// </summary>
        public string Company { get; set; }
    }
}
