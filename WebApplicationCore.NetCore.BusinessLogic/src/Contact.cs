/*
 * A plain data holder for one contact: a numeric id plus name, postal address, phone, email and
 * website strings, with no validation.
 */
namespace WebApplicationCore.NetCore.Model
{
    public class Contact
    {
        /// <summary>
        /// The business logic looks contacts up, updates and deletes them by this id.
        /// </summary>
        public int ContactId { get; set; }
        public string Name { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string ProvinceState { get; set; }
        public string Country { get; set; }
        public string ZipPostalCode { get; set; }
        public string ContactNumber { get; set; }
        public string Email { get; set; }
        public string WebSite { get; set; }
    }
}
