/*
 * Runs each GalriDor validator through Host.Check with no tag, an in-memory store and a user id,
 * and compares the exact, ordered list of "property: message" failures. One fact covers the
 * measure's name. One theory covers the six other record validators, and one covers the eight
 * parent-child link validators; each row passes once and then fails once with a null user.
 */
using System;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.GalriDor;
using Dalsalix.Zalvalor.Entity;
using Xunit;

namespace TagValidators.Tests
{
    /// <summary>GalriDor events, categories, protocols, measures, minutes, chapters, facilities and their links.</summary>
    public class GalriDorTests
    {
        [Fact]
        public void AMeasureNeedsAName()
        {
            // A named measure passes with user "u1". The same record with an empty name yields
            // exactly one failure, so no other rule of that validator may fire for it.
            Assert.Empty(Host.Check(null, "IsValidMeasure", new Measure { ItemId = "m1", MeasureName = "Noise" }, Host.Store(), "u1"));
            Assert.Equal(new[] { "MeasureName: Measure Name is Required." },
                Host.Check(null, "IsValidMeasure", new Measure { ItemId = "m1", MeasureName = "" }, Host.Store(), "u1"));
        }

        /// <summary>Each record validator checks only a record of exactly its own class; a blank name counts as given.</summary>
        [Theory]
        [InlineData("IsValidChapter", typeof(Chapter), "ChapterName", "Chapter Name is Required.")]
        [InlineData("IsValidEvent", typeof(Event), "FirstCategoryName", "First Category Name is Required.")]
        [InlineData("IsValidEventCategory", typeof(EventCategory), "CategoryName", "Event Category Name is Required.")]
        [InlineData("IsValidFacility", typeof(TechnicalFacility), "FacilityName", "Technical Facility Name is Required.")]
        [InlineData("IsValidMinute", typeof(Minute), "MinuteTitle", "Minute Title is Required.")]
        [InlineData("IsValidProtocol", typeof(Protocol), "ProtocolName", "Protocol Name is Required.")]
        public void ARecordOfItsClassNeedsANameAndASignedInUser(string validator, Type type, string property, string required)
        {
            var named = Host.Record(type);
            // A single space is set through reflection on the row's name property, and the empty
            // assertion below requires the validator to accept it as a name.
            type.GetProperty(property).SetValue(named, " ");
            Assert.Empty(Host.Check(null, validator, named, Host.Store(), "u1"));
            // The fresh record has no name and the user id is null, so both rules fail. The login
            // failure must come before the required one, and both are reported under the name
            // property.
            Assert.Equal(new[] { property + ": You are not LoggedIn user", property + ": " + required },
                Host.Check(null, validator, Host.Record(type), Host.Store(), null));
            // Even with a null user a Measure yields no failures here, so the login rule is
            // skipped as well for a record of another class.
            Assert.Empty(Host.Check(null, validator, Host.Record(typeof(Measure)), Host.Store(), null));
        }

        /// <summary>An "X-For-Y" link looks its parent up as a Y and its child as an X, whatever the messages name.</summary>
        [Theory]
        [InlineData("CategoryForEvent", typeof(Event), typeof(EventCategory), "There is no Category for this parent id(Category-For-Event)", "There is no Event for this child id(Category-For-Event)")]
        [InlineData("ChapterForMinute", typeof(Minute), typeof(Chapter), "There is no Chapter for this parent id(Chapter-For-Minute)", "There is no Minute for this child id(Chapter-For-Minute)")]
        [InlineData("EventForProtocol", typeof(Protocol), typeof(Event), "There is no Event for this parent id(Event-For-Protocol)", "There is no Protocol for this child id(Event-For-Protocol)")]
        [InlineData("MinuteForEvent", typeof(Event), typeof(Minute), "There is no Minute for this parent id(Minute-For-Event)", "There is no Event for this child id(Minute-For-Event)")]
        [InlineData("MinuteForMeasure", typeof(Measure), typeof(Minute), "There is no Minute for this parent id(Minute-For-Measure)", "There is no Measure for this child id(Minute-For-Measure)")]
        [InlineData("MinuteForProtocol", typeof(Protocol), typeof(Minute), "There is no Minute for this parent id(Minute-For-Protocol)", "There is no Protocol for this child id(Minute-For-Protocol)")]
        [InlineData("ProtocolForMeasure", typeof(Measure), typeof(Protocol), "There is no Protocol for this parent id(Protocol-For-Measure)", "There is no Measure for this child id(Protocol-For-Measure)")]
        [InlineData("TechnicalFacilityForMeasure", typeof(Measure), typeof(TechnicalFacility), "There is no TechnicalFacility for this parent id(TechnicalFacility-For-Measure)", "There is no Measure for this child id(TechnicalFacility-For-Measure)")]
        public void ALinkNeedsItsParentAndChildAndASignedInUser(string validator, Type parent, Type child, string noParent, string noChild)
        {
            // The store holds the parent class under id "a" and the child class under id "b".
            var store = Host.Store(Host.Record(parent, "a"), Host.Record(child, "b"));
            Assert.Empty(Host.Check(null, validator, Host.Link(parent.Name, "a", child.Name, "b"), store, "u1"));
            // Swapping the ids keeps the class names but leaves "b" unsaved as a parent and "a"
            // unsaved as a child. With a null user, three failures follow in this order: the login
            // one under ChildEntityID, then the two lookups under an empty property name.
            Assert.Equal(new[] { "ChildEntityID: You are not LoggedIn user", ": " + noParent, ": " + noChild },
                Host.Check(null, validator, Host.Link(parent.Name, "b", child.Name, "a"), store, null));
        }
    }
}
