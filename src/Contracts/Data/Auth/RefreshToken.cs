/*
 * Record of an issued refresh token, holding its subject, owning client id, issue and expiry times
 * and protected ticket.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Contracts.Data.Auth
{
    public class RefreshToken
    {
        [Key]
        public string Id { get; set; }

        [Required]
        public string Subject { get; set; }

        [Required]
        [MaxLength(50)]
        public string ClientId { get; set; }

        public DateTime IssuedUtc { get; set; }

        public DateTime ExpiresUtc { get; set; }

        [Required]
        public string ProtectedTicket { get; set; }

        /// <summary>
        /// Compares ExpiresUtc with the current UTC time, so ExpiresUtc must hold UTC; a token
        /// whose expiry equals now is not yet expired.
        /// </summary>
        public bool IsExpired()
        {
            var now = DateTime.UtcNow;

            return ExpiresUtc < now;
        }
    }
}
