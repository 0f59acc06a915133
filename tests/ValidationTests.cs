/*
 * Checks entity records against their annotations: Errors runs Validator on one record and returns
 * the failing member names, and the factories vary one field so each test shows which member
 * fails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Xunit;

namespace LanneDor.TLC.EntityModels.Tests
{
    /// <summary>
    /// Records are checked against their annotations by Validator.
    /// </summary>
    public class ValidationTests
    {
        /// <summary>
        /// LogJson length boundary: a string of exactly this many characters must pass, and one
        /// more must fail.
        /// </summary>
        private const int LogJsonCap = 10485760;

        private static string[] Errors(object record)
        {
            var results = new List<ValidationResult>();
            // validateAllProperties true checks every property attribute, not only required ones,
            // so the LogJson length rule runs.
            Validator.TryValidateObject(record, new ValidationContext(record), results, validateAllProperties: true);
            // One result can name several members, and flattening keeps their order for
            // Assert.Equal.
            return results.SelectMany(r => r.MemberNames).ToArray();
        }

        /// <summary>
        /// Every other field gets a valid value, so only the argument can cause a failure.
        /// </summary>
        private static VesselEntity Vessel(string name) =>
            new VesselEntity { VesselGuid = Guid.NewGuid(), MasterCompanyId = 1, VesselName = name };

        private static ContactEntity Contact(string email) =>
            new ContactEntity { ContactGuid = Guid.NewGuid(), EmailAddress = email, FirstName = "Asha", LastName = "Rao" };

        private static RegistrationEntity Registration(string firstName) =>
            new RegistrationEntity { RegistrationGuid = Guid.NewGuid(), EmailAddress = "asha@example.com", FirstName = firstName, LastName = "Rao" };

        [Fact]
        public void MissingOrBlankRequiredValuesAndOverlongLogJsonAreRejected()
        {
            // A whitespace-only value counts as missing, like the empty string on the next line.
            Assert.Equal(new[] { "VesselName" }, Errors(Vessel("   ")));
            Assert.Equal(new[] { "VesselName" }, Errors(Vessel("")));
            Assert.Equal(new[] { "EmailAddress" }, Errors(Contact(null)));
            Assert.Equal(new[] { "FirstName" }, Errors(Registration(null)));
            Assert.Equal(new[] { "LogJson" }, Errors(new LogEntity { LogGuid = Guid.NewGuid(), LogJson = new string('x', LogJsonCap + 1) }));
        }

        [Fact]
        public void CompleteRecordsPass()
        {
            Assert.Empty(Errors(Vessel("MV Example")));
            Assert.Empty(Errors(Contact("asha@example.com")));
            Assert.Empty(Errors(Registration("Asha")));
            Assert.Empty(Errors(new LogEntity { LogGuid = Guid.NewGuid(), LogJson = new string('x', LogJsonCap) }));
        }
    }
}
