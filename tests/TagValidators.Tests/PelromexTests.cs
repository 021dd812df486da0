/*
 * Checks PELROMEX link and record validators through Host.Check, using a fixture that Pelromex()
 * rebuilds for every call. In the fixture, records that should pass carry their class's Is-Valid
 * tag, and others are left bare, mistagged or stored under another class, so each failing case
 * hits one cause. Link cases also need both ids to exist. Record cases set one key field to either
 * text or blanks.
 */
using System;
using System.Collections.Generic;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PELROMEX;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using Xunit;

namespace TagValidators.Tests
{
    /// <summary>PELROMEX tournaments, teams, games, scenes and their links.</summary>
    public class PelromexTests
    {
        /// <summary>
        /// t2, gt2 and s2 have no tags, g2 has only "Game", and Official o2 carries the athlete
        /// tag, so these exist but fail on their tags. Person p1 has no tags at all.
        /// </summary>
        private static InMemoryValidationRepository Pelromex()
        {
            return Host.Store(
                new Tournament { ItemId = "t1", Tags = new[] { "Is-Valid-Tournament" } },
                new Tournament { ItemId = "t2" },
                new Game { ItemId = "g1", Tags = new[] { "Is-Valid-Game" } },
                new Game { ItemId = "g2", Tags = new[] { "Game" } },
                new GameTeam { ItemId = "gt1", Tags = new[] { "Is-Valid-Team" } },
                new GameTeam { ItemId = "gt2" },
                new Athlete { ItemId = "a1", Tags = new[] { "Is-Valid-Athlete" } },
                new Official { ItemId = "o1", Tags = new[] { "Is-Valid-Official" } },
                new Official { ItemId = "o2", Tags = new[] { "Is-Valid-Athlete" } },
                new Location { ItemId = "l1", Tags = new[] { "Is-Valid-Location" } },
                new Scene { ItemId = "s1", Tags = new[] { "Is-Valid-Scene" } },
                new Scene { ItemId = "s2" },
                new Camera { ItemId = "c1", Tags = new[] { "Is-Valid-Camera" } },
                new Clip { ItemId = "cl1", Tags = new[] { "Is-Valid-Clip" } },
                new Verdict { ItemId = "v1", Tags = new[] { "Is-Valid-Verdict" } },
                new Person { ItemId = "p1" });
        }

        [Fact]
        public void GameOfTournamentNeedsATournamentAndAGameBothTaggedValid()
        {
            // Tournament t1 and game g1 are both tagged valid, so the link passes.
            Assert.Empty(Host.Check("Game-Of-Tournament", "IsValidGameOfTournament", Host.Link("Tournament", "t1", "Game", "g1"), Pelromex(), "u1"));
            // g2 exists, but its "Game" tag is not the valid one, so only the child fails.
            Assert.Equal(new[] { "ChildEntityID: Invalid Child" },
                Host.Check("Game-Of-Tournament", "IsValidGameOfTournament", Host.Link("Tournament", "t1", "Game", "g2"), Pelromex(), "u1"));
        }

        [Theory]
        [InlineData("IsValidAthleteOfTeam", "gt1", "a1", new string[0])]
        [InlineData("IsValidAthleteOfTeam", "gt2", "a9", new[] { "ParentEntityID: Invalid Team", "ChildEntityID: Invalid Athlete" })]
        [InlineData("IsValidCameraOfScene", "s1", "c1", new string[0])]
        [InlineData("IsValidCameraOfScene", "s1", "cl1", new[] { "ChildEntityID: Invalid Camera" })]
        [InlineData("IsValidClipOfScene", "s2", "cl1", new[] { "ParentEntityID: Invalid Scene" })]
        [InlineData("IsValidLocationOfTournament", "t1", "l1", new string[0])]
        [InlineData("IsValidOfficialOfTeam", "gt1", "o1", new string[0])]
        [InlineData("IsValidOfficialOfTeam", "gt1", "o2", new[] { "ChildEntityID: Invalid Child" })]
        [InlineData("IsValidSceneOfGame", "g1", "s1", new string[0])]
        [InlineData("IsValidTeamOfTournament", "t2", "gt1", new[] { "ParentEntityID: Invalid Parent" })]
        [InlineData("IsValidVerdictOfPerson", "p1", "v1", new string[0])]
        [InlineData("IsValidVerdictOfPerson", "t1", "v1", new[] { "ParentEntityID: Invalid Parent" })]
        [InlineData("IsValidVerdictOfScene", "s1", "v1", new string[0])]
        public void LinksNeedBothEndsStoredAsTheirClassAndTaggedValid(string validator, string parentId, string childId, string[] failures)
        {
            // Every case passes the class names Parent and Child, so outcomes vary only with the
            // ids. Trace: untagged gt2 and absent a9 give two failures, parent first. cl1 is a
            // Clip, not a Camera. o2 is an Official with the wrong tag. Untagged p1 passes as a
            // Person parent, while Tournament t1 fails in that place.
            Assert.Equal(failures, Host.Check(null, validator, Host.Link("Parent", parentId, "Child", childId), Pelromex(), "u1"));
        }

        /// <summary>
        /// Maps each record validator to a builder that puts the given text into the single field
        /// that validator's message names.
        /// </summary>
        private static readonly Dictionary<string, Func<string, EntityBase>> Records = new Dictionary<string, Func<string, EntityBase>>
        {
            { "IsValidCamera", value => new Camera { Name = value } },
            { "IsValidClip", value => new Clip { CameraId = value } },
            { "IsValidDisciplinary", value => new Disciplinary { OfficialId = value } },
            { "IsValidGame", value => new Game { HomeTeam = value } },
            { "IsValidLocation", value => new Location { Name = value } },
            { "IsValidOfficial", value => new Official { OfficialId = value } },
            { "IsValidScene", value => new Scene { Name = value } },
            { "IsValidTeam", value => new GameTeam { TeamName = value } },
            { "IsValidTournament", value => new Tournament { Name = value } },
            { "IsValidVerdict", value => new Verdict { VerdictType = value } }
        };

        [Theory]
        [InlineData("IsValidCamera", "Name: PELROMEX.CAMERA.INVALID")]
        [InlineData("IsValidClip", "CameraId: PELROMEX.CLIP.INVALID")]
        [InlineData("IsValidDisciplinary", "OfficialId: PELROMEX.DISCIPLINARY.INVALID")]
        [InlineData("IsValidGame", "HomeTeam: PELROMEX.GAME.INVALID")]
        [InlineData("IsValidLocation", "Name: PELROMEX.LOCATION.INVALID")]
        [InlineData("IsValidOfficial", "OfficialId: PELROMEX.OFFICIAL.INVALID")]
        [InlineData("IsValidScene", "Name: PELROMEX.SCNENE.INVALID")]
        [InlineData("IsValidTeam", "TeamName: PELROMEX.TEAM.INVALID")]
        [InlineData("IsValidTournament", "Name: PELROMEX.TOURNAMENT.INVALID")]
        [InlineData("IsValidVerdict", "VerdictType: PELROMEX.VERDICT.INVALID")]
        public void RecordsNeedTheirKeyFieldNotBlank(string validator, string failure)
        {
            // Any non-blank text, such as "x", passes.
            Assert.Empty(Host.Check(null, validator, Records[validator]("x"), Pelromex(), "u1"));
            // Two spaces count as blank and give the single failure on that field.
            Assert.Equal(new[] { failure }, Host.Check(null, validator, Records[validator]("  "), Pelromex(), "u1"));
        }
    }
}
