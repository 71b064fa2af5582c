/*
 * Lists the seeded contacts, reads id 2, then creates a contact, changes its city, deletes it and
 * prints the count left. The directive makes this file-based program build against the business
 * logic project.
 */
#:project ../WebApplicationCore.NetCore.BusinessLogic
using System;
using WebApplicationCore.NetCore.BusinessLogic;
using WebApplicationCore.NetCore.Model;

IContactBusinessLogic contacts = new ContactBusinessLogic();

foreach (var c in contacts.GetContacts())
{
    Console.WriteLine($"List: {c.ContactId} {c.Name}, {c.City}");
}
Console.WriteLine($"Get 2: {contacts.GetContact(2).Name}");
var created = contacts.CreateContact(new Contact() { Name = "New Person", City = "Karachi", Country = "Pakistan" });
Console.WriteLine($"Create: id {created.ContactId}");
// The update copies every field, so Country, which is left unset here, is stored as null.
var changed = new Contact() { ContactId = created.ContactId, Name = "New Person", City = "Islamabad" };
Console.WriteLine($"Update {created.ContactId}: {contacts.UpdateContact(changed)}, city {contacts.GetContact(created.ContactId).City}");
Console.WriteLine($"Delete {created.ContactId}: {contacts.DeleteContact(created.ContactId)}, now {contacts.GetContacts().Count} contacts");
