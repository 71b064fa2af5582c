/*
 * Tests the contact business logic through its interface: listing the seed data, lookup, creation
 * with the next id, updating every field and deletion. Each test deletes what it creates, so the
 * three seeded contacts stay first in the list.
 */
using System.Linq;
using System.Threading.Tasks;
using WebApplicationCore.NetCore.BusinessLogic;
using WebApplicationCore.NetCore.Model;
using Xunit;

namespace WebApplicationCore.NetCore.Tests
{
    public class ContactBusinessLogicTests
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so each test builds its own business
        /// logic object.
        /// </summary>
        private readonly IContactBusinessLogic contacts = new ContactBusinessLogic();

        [Fact]
        public void ListsTheSeededContacts()
        {
            Assert.Equal(new[] { "Sample Owner", "Person Test", "Test Person" }, contacts.GetContacts().Take(3).Select(c => c.Name));
        }

        [Fact]
        public void GetsAContactById()
        {
            Assert.Equal("Person Test", contacts.GetContact(2).Name);
            // An id with no match returns null rather than throwing.
            Assert.Null(contacts.GetContact(0));
        }

        [Fact]
        public void CreatesAContactWithTheNextId()
        {
            // For example, with ids 1 to 3 present, the new contact is expected to get id 4.
            var next = contacts.GetContacts().Max(c => c.ContactId) + 1;
            var created = contacts.CreateContact(new Contact() { Name = "New" });
            Assert.Equal(next, created.ContactId);
            Assert.Same(created, contacts.GetContacts().Last());
            contacts.DeleteContact(created.ContactId);
            // Two long-running tasks each create 5000 contacts at the same time to test id
            // assignment under concurrency.
            var work = Enumerable.Range(0, 2).Select(t => Task.Factory.StartNew(() => Enumerable.Range(0, 5000).Select(i => contacts.CreateContact(new Contact())).ToList(), TaskCreationOptions.LongRunning)).ToList();
            // A repeated id would make its second delete return false, so every delete succeeding
            // shows all 10000 ids were distinct.
            Assert.All(work.SelectMany(w => w.Result), c => Assert.True(contacts.DeleteContact(c.ContactId)));
        }

        [Fact]
        public void UpdatesEveryField()
        {
            var id = contacts.CreateContact(new Contact() { Name = "Old" }).ContactId;
            var changed = new Contact() { ContactId = id, Name = "N", Address1 = "A1", Address2 = "A2", City = "C", ProvinceState = "P", Country = "Co", ZipPostalCode = "Z", ContactNumber = "T", Email = "E", WebSite = "W" };
            Assert.True(contacts.UpdateContact(changed));
            foreach (var property in typeof(Contact).GetProperties())
            {
                Assert.Equal(property.GetValue(changed), property.GetValue(contacts.GetContact(id)));
            }
            // Id 0 matches no contact, so the update fails and must not add the contact.
            Assert.False(contacts.UpdateContact(new Contact() { ContactId = 0, Name = "None" }));
            Assert.DoesNotContain(contacts.GetContacts(), c => c.Name == "None");
            contacts.DeleteContact(id);
        }

        [Fact]
        public void DeletesAContact()
        {
            var id = contacts.CreateContact(new Contact() { Name = "Gone" }).ContactId;
            Assert.True(contacts.DeleteContact(id));
            Assert.Null(contacts.GetContact(id));
            // Deleting an id that is already gone returns false.
            Assert.False(contacts.DeleteContact(id));
        }
    }
}
