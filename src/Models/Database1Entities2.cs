/*
 * An EF Core context over a SQLite database whose connection string is read by name from the
 * application configuration. It exposes one set per table for logins, contacts, tag links, contact
 * details and their label kinds. It also declares the foreign keys that tie contacts and both tag
 * kinds to a login, and tag links or file details to their tag.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using Microsoft.EntityFrameworkCore;

namespace MvcApplication2.Models
{
    public class Database1Entities2 : DbContext
    {
        public DbSet<login> logins { get; set; }
        public DbSet<contact1> contacts1 { get; set; }
        public DbSet<contactCTag> contactCTags { get; set; }
        public DbSet<userCTag> userCTags { get; set; }
        public DbSet<userFTag> userFTags { get; set; }
        public DbSet<fTagDetail1> fTagDetails1 { get; set; }
        public DbSet<mobileNo> mobileNoes { get; set; }
        public DbSet<address> addresses { get; set; }
        public DbSet<date> dates { get; set; }
        public DbSet<email> emails { get; set; }
        public DbSet<url> urls { get; set; }
        public DbSet<relativeName> relativeNames { get; set; }
        public DbSet<socialProfile> socialProfiles { get; set; }
        public DbSet<mobileNoLabel> mobileNoLabels { get; set; }
        public DbSet<addressLabel> addressLabels { get; set; }
        public DbSet<dateLabel> dateLabels { get; set; }
        public DbSet<emailLabel> emailLabels { get; set; }
        public DbSet<relativeNameLabel> relativeNameLabels { get; set; }
        public DbSet<socialProfileLabel> socialProfileLabels { get; set; }
        public DbSet<urlLabel> urlLabels { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // A missing configuration entry makes the indexer return null, so reading
            // ConnectionString throws before any query runs.
            optionsBuilder.UseSqlite(ConfigurationManager.ConnectionStrings["Database1Entities2"].ConnectionString);
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // uid on contact1 is nullable, so a contact may exist without a login; the detail and
            // label tables get no relationships here, so their ids are plain columns.
            modelBuilder.Entity<login>().HasMany(x => x.contacts).WithOne().HasForeignKey(x => x.uid);
            modelBuilder.Entity<userCTag>().HasOne(x => x.login).WithMany().HasForeignKey(x => x.uid);
            modelBuilder.Entity<userFTag>().HasOne(x => x.login).WithMany().HasForeignKey(x => x.uid);
            modelBuilder.Entity<userCTag>().HasMany(x => x.contactCTags).WithOne().HasForeignKey(x => x.uctid);
            modelBuilder.Entity<userFTag>().HasMany(x => x.fTagDetails).WithOne().HasForeignKey(x => x.fid);
        }
    }
}
