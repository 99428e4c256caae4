/*
 * Unit tests of GameEventFactory, which turns a GameEventData protocol message into one typed
 * event class per event type. GameEventData carries generic slots (int1 to int5, uint1, sint1,
 * bool1 and bool2, cell coordinates, locations, value modifications and more) whose meaning
 * depends on the type. The tests fill those slots with builders and check how each typed event
 * maps them. Some tests reuse one builder for several event types by changing only its type before
 * each Build. Nested triggered events, unknown types and required slots that are missing are
 * covered too.
 */
using System;
using System.ComponentModel;
using Pelnerix.OMG.Games.Data.Events;
using Xunit;
using Common = Pelnerix.OMG.Games.Common;
using GameEventData = Pelnerix.OMG.Games.Events.GameEventData;
using EventType = Pelnerix.OMG.Games.Events.GameEventData.Types.EventType;

namespace Tests
{
    public class ComTests
    {
        /// <summary>
        /// Builds a value change as before, after and delta; Modif(10, 7, -3) is a value that fell
        /// from 10 to 7.
        /// </summary>
        static Common.ValueModification Modif(int before, int after, int modification)
        {
            return Common.ValueModification.CreateBuilder()
                .SetValueBefore(before).SetValueAfter(after).SetModification(modification).Build();
        }

        /// <summary>
        /// Builds a cell coordinate as x, y.
        /// </summary>
        static Common.CellCoord Cell(int x, int y)
        {
            return Common.CellCoord.CreateBuilder().SetX(x).SetY(y).Build();
        }

        /// <summary>
        /// For DAMAGE, int1 becomes ConcernedFightObject, int2 Damager, the first value
        /// modification LifeLoss, the second ArmorLoss, and bool1 Silent. The nested CARD_PLAYED is
        /// converted as well: its int1 becomes ConcernedFighter and its int2 becomes Card.
        /// </summary>
        [Fact]
        public void Factory_BuildsDamageWithItsNestedCardPlayed()
        {
            var cardPlayed = GameEventData.CreateBuilder()
                .SetEventType(EventType.CARD_PLAYED).SetInt1(2).SetInt2(17);
            var data = GameEventData.CreateBuilder()
                .SetEventType(EventType.DAMAGE)
                .SetInt1(5).SetInt2(9)
                .SetValueModification1(Modif(10, 7, -3))
                .SetValueModification2(Modif(2, 0, -2))
                .SetBool1(true)
                .SetTriggerer(4)
                .AddTriggeredEvents(cardPlayed)
                .Build();

            var damage = Assert.IsType<DamageEvent>(GameEventFactory.FromProto(data));

            Assert.Equal(5, damage.ConcernedFightObject);
            Assert.Equal(9, damage.Damager);
            Assert.Equal(7, damage.LifeLoss.ValueAfter);
            Assert.Equal(-2, damage.ArmorLoss.Modification);
            Assert.True(damage.Silent);
            Assert.Equal(4, damage.Triggerer);
            // No slot was set for the related card instance, so the event leaves it null.
            Assert.Null(damage.RelatedCardInstance);
            var played = Assert.IsType<CardPlayedEvent>(Assert.Single(damage.TriggeredEvents));
            Assert.Equal(2, played.ConcernedFighter);
            Assert.Equal(17, played.Card);
        }

        [Fact]
        public void Factory_BuildsSummonAndAoeOnTheirCell()
        {
            // One builder is shared by the summon and the AOE. Each reads the first cell
            // coordinate as Where; the summon reads bool2 as Resurrection, and the AOE reads int1
            // to int3 and uint1.
            var data = GameEventData.CreateBuilder()
                .SetInt1(11).SetInt2(1).SetInt3(33)
                .SetCellCoord1(Cell(3, 2))
                .SetUint1(4021)
                .SetBool1(false).SetBool2(true);

            // SetEventType changes the shared builder, so the second Build has the AOE type while
            // every other slot stays the same.
            var summon = Assert.IsType<NewSummonEvent>(data.SetEventType(EventType.NEW_SUMMON).Build().ToGameEvent());
            var aoe = Assert.IsType<NewAOEEvent>(data.SetEventType(EventType.NEW_A_O_E).Build().ToGameEvent());

            Assert.Equal(new Coords(3, 2), summon.Where);
            Assert.True(summon.Resurrection);
            Assert.Equal(new Coords(3, 2), aoe.Where);
            Assert.Equal(11, aoe.ConcernedFightObject);
            Assert.Equal(1, aoe.OwnerFighter);
            Assert.Equal(33, aoe.CardInstanceId);
            Assert.Equal(4021u, aoe.TradingCardId);
            Assert.Equal(EventType.NEW_A_O_E, aoe.EventType);
        }

        [Fact]
        public void Factory_GivesEachTypeAClassOfThatType()
        {
            // Every slot any type might require is filled, so each type can build. If a type
            // needed a slot missing here, FromProto would throw and the test would fail.
            var data = GameEventData.CreateBuilder()
                .SetInt1(1).SetInt2(2).SetInt3(3).SetInt4(4).SetInt5(5)
                .SetUint1(6).SetSint1(-7).SetBool1(true).SetBool2(false).SetString1("s")
                .SetCellCoord1(Cell(1, 1)).SetCellCoord2(Cell(2, 1))
                .SetLocation1(Common.Location.CreateBuilder().SetLocType(Common.Location.Types.LocationType.CELL).SetCell(Cell(1, 1)).Build())
                .SetLocation2(Common.Location.CreateBuilder().SetLocType(Common.Location.Types.LocationType.ROW).SetRowIndex(2).Build())
                .SetValueModification1(Modif(3, 4, 1)).SetValueModification2(Modif(5, 3, -2))
                .SetMovementType1(Common.MovementType.WALK)
                .SetTriggerableCapacityType1(Common.TriggerableCapacityType.ON_DEATH);

            // Covers all values of the enum, so a new type without a factory case fails here.
            foreach (EventType type in Enum.GetValues(typeof(EventType)))
            {
                var evt = GameEventFactory.FromProto(data.SetEventType(type).Build());
                Assert.Equal(type, evt.EventType);
            }
        }

        [Fact]
        public void Factory_RejectsAnUnknownType_AlsoInsideAParent()
        {
            // The cast gives a type value that the factory rejects. The parent shows that a nested
            // event's error reaches the caller and is not skipped.
            var unknown = GameEventData.CreateBuilder().SetEventType((EventType)21).SetInt1(1).SetInt2(2);
            var parent = GameEventData.CreateBuilder()
                .SetEventType(EventType.CARD_PLAYED).SetInt1(1).SetInt2(2).AddTriggeredEvents(unknown);

            Assert.Throws<InvalidEnumArgumentException>(() => GameEventFactory.FromProto(unknown.Build()));
            Assert.Throws<InvalidEnumArgumentException>(() => GameEventFactory.FromProto(parent.Build()));
        }

        /// <summary>
        /// DAMAGE without bool1 must throw rather than take false as the default, so required slots
        /// are checked for presence.
        /// </summary>
        [Fact]
        public void Event_MissingRequiredSlotThrows()
        {
            var data = GameEventData.CreateBuilder()
                .SetEventType(EventType.DAMAGE).SetInt1(5).SetInt2(9)
                .SetValueModification1(Modif(10, 7, -3)).SetValueModification2(Modif(2, 0, -2))
                .Build();

            var ex = Assert.Throws<ArgumentException>(() => GameEventFactory.FromProto(data));
            Assert.Equal("silent should be set", ex.Message);
        }
    }
}
