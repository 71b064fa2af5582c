/*
 * Declares the contact operations that business-logic implementations must provide: fetch one or
 * all contacts, create, update and delete.
 */
using System.Collections.Generic;

using WebApplicationCore.NetCore.Model;

namespace WebApplicationCore.NetCore.BusinessLogic
{
	public interface IContactBusinessLogic
	{
		Contact GetContact(int contactId);
		List<Contact> GetContacts();
		Contact CreateContact(Contact contact);
		bool UpdateContact(Contact contact);
		bool DeleteContact(int contactId);
	}
}
