/*
 * Declares the Role enum and the Account model, which stores a Role alongside names, email,
 * password hash and a paid-through date.
 */
using System;

namespace ClientManager
{
    /// <summary>
    /// Members take implicit values 0, 1 and 2, so an Account whose Role is never assigned holds
    /// Admin.
    /// </summary>
    public enum Role
    {
        Admin,
        User,
        Application
    }
}

namespace ClientManager.Models
{
    public class Account
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string PasswordHash { get; set; }
        public DateTime? PaidThrough { get; set; }
        public bool AcceptTerms { get; set; }
        public Role Role { get; set; }
    }
}
