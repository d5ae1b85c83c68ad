/*
 * Entity for a registered client, holding its secret, name, application type and allowed origin; a
 * new instance starts active, with a refresh token lifetime of 30 and origin "*".
 */
using System.ComponentModel.DataAnnotations;

namespace Contracts.Data.Auth
{
    public class Client
    {
        [Key]
        public string Id { get; set; }

        [Required]
        public string Secret { get; set; }

        [Required]
        [MaxLength(100)]
        public string Name { get; set; }

        public bool Active { get; set; } = true;

        public ApplicationTypes ApplicationType { get; set; }

        public int RefreshTokenLifeTime { get; set; } = 30;

        [MaxLength(100)]
        public string AllowedOrigin { get; set; } = "*";
    }
}
