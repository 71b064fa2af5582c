/*
 * Keeps contacts in a static in-memory list that every instance shares, seeded with three entries,
 * and offers lookup, listing, creation, update and removal against it. The lookup and change
 * methods lock on the list itself, while GetContacts hands it out without locking. UpdateContact
 * calls GetContact while already holding the lock, which works because C# monitor locks are
 * reentrant on the same thread.
 */
using System.Collections.Generic;
using System.Linq;
using WebApplicationCore.NetCore.Model;

namespace WebApplicationCore.NetCore.BusinessLogic
{
    public class ContactBusinessLogic : IContactBusinessLogic
    {
        public ContactBusinessLogic()
        {
        }
        public Contact GetContact(int contactId)
        {
            lock (Contacts)
            {
                // Returns null when no contact has the given id.
                return Contacts.FirstOrDefault(c => c.ContactId == contactId);
            }
        }
        public List<Contact> GetContacts()
        {
            // Returns the shared list itself rather than a copy, so callers see later additions
            // and removals.
            return Contacts;
        }
        public Contact CreateContact(Contact contact)
        {
            lock (Contacts)
            {
                // The new id is one past the highest existing id rather than the count, so ids 1
                // and 3 give 4. The empty case returns 1 because Max throws on an empty sequence.
                // Any id already set on the incoming contact is overwritten.
                contact.ContactId = Contacts.Count == 0 ? 1 : Contacts.Max(c => c.ContactId) + 1;
                Contacts.Add(contact);
                return contact;
            }
        }
        public bool UpdateContact(Contact contact)
        {
            lock (Contacts)
            {
                bool hasUpdated = false;

                var existingContact = GetContact(contact.ContactId);
                if(existingContact != null)
                {
                    // Fields are copied onto the stored object, so the caller's instance is never
                    // stored and ContactId stays unchanged.
                    existingContact.Address1 = contact.Address1;
                    existingContact.Address2 = contact.Address2;
                    existingContact.City = contact.City;
                    existingContact.ContactNumber = contact.ContactNumber;
                    existingContact.Country = contact.Country;
                    existingContact.Email = contact.Email;
                    existingContact.Name = contact.Name;
                    existingContact.ProvinceState = contact.ProvinceState;
                    existingContact.WebSite = contact.WebSite;
                    existingContact.ZipPostalCode = contact.ZipPostalCode;

                    hasUpdated = true;
                }

                return hasUpdated;
            }
        }

        public bool DeleteContact(int contactId)
        {
            lock (Contacts)
            {
                bool hasDeleted = false;
                var existingContact = Contacts.FirstOrDefault(c => c.ContactId == contactId);
                if (existingContact != null)
                {
                    Contacts.Remove(existingContact);
                    hasDeleted = true;
                }

                return hasDeleted;
            }
        }

        /// <summary>
        /// Being static, this list and its changes persist across all instances for the life of the
        /// process.
        /// </summary>
        private static List<Contact> Contacts { get; set; } = new List<Contact>() {
            { new Contact(){ ContactId = 1, Name = "Sample Owner", Address1 = "Street 1", Address2 = string.Empty, City = "Lahore", ProvinceState = "Punjab", Country = "Pakistan", ZipPostalCode = "12345", ContactNumber = "+92123456789", Email = "sample.owner@contacts.example", WebSite = "http://www.contacts.example" } },
            { new Contact(){ ContactId = 2, Name = "Person Test", Address1 = "Street Test 1", Address2 = "Test Address 2", City = "New York", ProvinceState = "NY", Country = "USA", ZipPostalCode = "10000", ContactNumber = "+1123456789", Email = "person.test@abc.com", WebSite = "http://abc.com" } },
            { new Contact(){ ContactId = 3, Name = "Test Person", Address1 = "Street Test 1", Address2 = "Test Address 2", City = "Dallas", ProvinceState = "NY", Country = "USA", ZipPostalCode = "75201", ContactNumber = "+1987654321", Email = "test.person@test.com", WebSite = string.Empty } },
        };
    }
}
