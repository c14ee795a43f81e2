/*
 * Links one Profile to one Form with FlCreate, FlDelete, FlSearch and FlUpdate flags, plus an
 * active flag and the creating user.
 */
using System;

namespace CORE.Domain.Entities
{
    public class ProfileXForm
    {
        public int IdProfileXForm { get; set; }
        public int IdProfile { get; set; }
        /// <summary>
        /// Profile and Form are navigation members kept beside their integer keys.
        /// </summary>
        public Profile Profile { get; set; }
        public int IdForm { get; set; }
        public Form Form { get; set; }
        public bool FlCreate { get; set; }
        public bool FlDelete { get; set; }
        public bool FlSearch { get; set; }
        public bool FlUpdate { get; set; }
        public bool FlActive { get; set; }
        public Guid CreateUser { get; set; }
    }
}
