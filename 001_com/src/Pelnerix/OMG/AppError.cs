/*
 * Maps fixed Guids to error messages with optional localization keys. A static constructor fills
 * one dictionary once, before first use, and GetMessage, HasI18nKey and GetI18nKey only read it.
 * For a Guid that isn't registered, each of them returns a fallback instead of throwing. AppError
 * pairs a message with a key, and an empty key is stored as null, so "no key" is a single null
 * test.
 */
using System;
using System.Collections.Generic;

namespace Pelnerix.OMG
{
    /// <summary>
    /// The fields are readonly and entries are only ever added in the static constructor, so a
    /// registered message and key never change afterwards.
    /// </summary>
    public struct AppError
    {
        public readonly string msg;
        public readonly string i18nKey;

        public AppError(string msg, string i18nkey)
        {
            this.msg = msg;
            // Both null and empty become null, so HasI18nKey needs only one test; for example, new
            // AppError("x", "") stores i18nKey as null.
            this.i18nKey = string.IsNullOrEmpty(i18nkey) ? null : i18nkey;
        }
    }

    /// <summary>
    /// Gather all errors that are managed by the application, can be a refuse or an exception
    /// </summary>
    public static class AppErrors
    {
        /// <summary>
        /// The Guid is an entry's identity. Rewording a message is harmless, but changing a Guid
        /// makes lookups with the old one fall back to the placeholder.
        /// </summary>
        private static readonly IDictionary<Guid, AppError> m_errors;

        static AppErrors()
        {
            // Dictionary.Add throws on a repeated key. An exception in a static constructor leaves
            // the type unusable, raising TypeInitializationException on every later access, so
            // each new entry needs a fresh Guid.
            m_errors = new Dictionary<Guid, AppError>();

            /*
             * COMBAT INFO
             */
            m_errors.Add(new Guid("90740e0a-ffd9-42ff-9356-742634d43c70"), new AppError("Player not found for this session", ""));
            // The three session cases each get their own Guid, so a missing player, missing data
            // and unsuitable data stay distinguishable.
            m_errors.Add(new Guid("60f41a55-6834-4c82-9a49-34fbb5d79873"), new AppError("Player data not found for this session", ""));
            m_errors.Add(new Guid("95bb25a3-035c-4f84-9d9d-083f73b5906b"), new AppError("Player data not valid for this type of game", ""));
            
            
            /*
             * CREATE GAME
             */
            m_errors.Add(new Guid("6501a499-af19-41cb-b8fc-d099f5f7f765"), new AppError("Can't create a game when server is closing", "GAME_CREATION_ERROR_SERVER_CLOSING"));
            // Among the game-creation entries only the server-closing one has a key. These, like
            // every other entry here, pass an empty key, so HasI18nKey returns false for them.
            m_errors.Add(new Guid("9bfa12fd-0a70-41fd-bca1-8b297e095321"), new AppError("Can't create a game because of time restrictions", ""));
            m_errors.Add(new Guid("387df2f7-cd74-4354-89aa-46d7e12e5526"), new AppError("Can't create a game because state indicates that another one as already been created", ""));
            m_errors.Add(new Guid("008b916b-fc51-49b2-9b95-5375a2239b12"), new AppError("Can't create a game because an internal exception (check server logs)", ""));
            
            
            /*
             * TARGET RECOGNITION
             */
            m_errors.Add(new Guid("6bf14e7e-7e2e-484c-9169-4ec4f4f36e32"), new AppError("This card is not in the player hand", ""));

            // This message text is only returned by GetMessage and never serves as a key, so
            // wording can change freely.
            m_errors.Add(new Guid("1f8a1a76-4e77-49d0-bbca-7fa7132af901"), new AppError("No enough PA to make this action", ""));
            m_errors.Add(new Guid("7ebc91b1-108e-4926-aaa1-8c00fb15a1c6"), new AppError("No enough AP in ApReserve to make this action", ""));
            m_errors.Add(new Guid("370487d3-c77b-4ed9-a875-286fe6f8871a"), new AppError("No enough cards in graveyard to discard", ""));
            m_errors.Add(new Guid("ec1772bd-720e-4f92-be1d-8ce5f2d205de"), new AppError("Fighter has property CantCastSpell", ""));
            m_errors.Add(new Guid("44606cff-f785-478d-8ea5-ef332452bd17"), new AppError("No card in the source location", ""));
            

            // The cell, row and column requirements each get a separate Guid, so a caller can
            // report exactly which part of the location is missing.
            m_errors.Add(new Guid("ba3ebfab-0632-4eaf-a02a-16b458dcbec0"), new AppError("A valid cell is required as location", ""));
            m_errors.Add(new Guid("1398785e-9602-42a0-8df7-00ed821172f7"), new AppError("A row index is required as location", ""));
            m_errors.Add(new Guid("79dbeddd-fe52-42d4-8d1e-aa968f8b1c9f"), new AppError("A column index is required as location", ""));
                 
            m_errors.Add(new Guid("3afe4570-d672-4c3a-bd9c-4d5545ca28b8"), new AppError("An empty cell is required as location", ""));

            // Each variant has its own Guid even where the wording differs by one qualifier.
            // Lookups never compare text, so identical wording would not clash.
            m_errors.Add(new Guid("3a07efd7-6594-459c-a7bd-c3d3d19032b7"), new AppError("An summoning cell is required as location", ""));
            m_errors.Add(new Guid("803b3fa0-ab36-4ec4-94d3-b4b1ec6ea55a"), new AppError("An summoning cell except Statue is required as location", ""));
            m_errors.Add(new Guid("12d04cf6-d818-4c82-b0a9-75d65a04e49f"), new AppError("An infinite “summoning cell is required as location", ""));
            m_errors.Add(new Guid("35a7f833-3ac4-41f9-a131-cdf85bbb718a"), new AppError("An wounded summoning cell is required as location", ""));
            m_errors.Add(new Guid("f877c561-dfc3-4d8b-8daf-ac53b1e55826"), new AppError("An wounded fight object ‘{cell is required as location", ""));
            m_errors.Add(new Guid("7136754a-7b85-466c-8302-11b0d89fbe5d"), new AppError("An allied summoning is required as location", ""));
            m_errors.Add(new Guid("c32bf06b-dcc0-4909-bc0a-153d901f3541"), new AppError("An opponent summoning is required as location", ""));
            m_errors.Add(new Guid("7da5ffdf-dae3-424d-8d1e-29f4afd6aa64"), new AppError("An empty allied spawning cell is required as location", ""));
            m_errors.Add(new Guid("7762ae31-c9b2-4280-a67f-b43bbe0a56dc"), new AppError("An empty opponent spawning cell is required as location", ""));

            // A general entry for an object kind comes first, followed by its allied and opponent
            // variants; most later groups repeat this layout.
            m_errors.Add(new Guid("850feada-fedc-4e26-b80b-bb79f802cb6e"), new AppError("A dofus is required as location", ""));
            m_errors.Add(new Guid("15961701-6ce7-4f2a-9cb4-29f8de3733e4"), new AppError("An allied dofus is required as location", ""));
            m_errors.Add(new Guid("503c2f3e-728b-4271-973d-23bc9de8f726"), new AppError("An opponent dofus is required as location", ""));

            // The god requirements follow the same general, allied and opponent pattern as the
            // entries above.
            m_errors.Add(new Guid("40e95f6e-f833-4397-908c-51e78f8344fa"), new AppError("A god is required as location", ""));
            m_errors.Add(new Guid("e134d302-ada7-44a5-8a68-e575a725478a"), new AppError("The allied god is required as location", ""));
            m_errors.Add(new Guid("f4595918-2092-4b7d-b6ff-706ff5f53087"), new AppError("The ennemy god is required as location", ""));
            

            // These refusals concern the second location, kept apart from first-location entries
            // so GetMessage output names which location failed.
            m_errors.Add(new Guid("e8242211-f105-4cae-9825-6e59e5373f36"), new AppError("The secondary location is required", ""));
            m_errors.Add(new Guid("ee86b641-b674-4548-940e-6bd7c39c35e1"), new AppError("A summoning of the same family than the first location is required as second location", ""));
            m_errors.Add(new Guid("7bab06a4-38a9-4031-aefe-270d6b9ee70b"), new AppError("A summoning or a dofus is required as second location", ""));
            

            m_errors.Add(new Guid("e1e1f6c8-8399-410b-b2ed-979a4871de1d"), new AppError("An empty allied cell is required as location", ""));
            m_errors.Add(new Guid("4e03ca57-e4e0-4878-94d8-5f9baf0f1269"), new AppError("An empty opponent cell is required as location", ""));

            // The allied and opponent glyph variants are registered further down, after the bush
            // entries, not next to this general glyph entry.
            m_errors.Add(new Guid("6b7b041d-5a07-4a18-972d-cc5ac64f5947"), new AppError("An trap is required as location", ""));
            m_errors.Add(new Guid("1ba781cb-db1c-44d0-9c24-40c2956a4a28"), new AppError("An glyph is required as location", ""));
            m_errors.Add(new Guid("ef4d53d1-8865-4ea5-a1ff-f7d8b0205394"), new AppError("An allied trap is required as location", ""));
            m_errors.Add(new Guid("0bd00374-63ee-4d6d-a3c3-6f88c1204cdf"), new AppError("An opponent trap is required as location", ""));
            
            m_errors.Add(new Guid("0cbc385b-8811-432a-a5f2-a9f4599078b6"), new AppError("A seed is required as location", ""));
            m_errors.Add(new Guid("1fdebd42-f059-4e1d-9bd0-b4a4fe8adb86"), new AppError("An allied seed is required as location", ""));
            m_errors.Add(new Guid("17b70042-d0be-4f91-af35-e70d07869147"), new AppError("An opponent seed is required as location", ""));
            
            m_errors.Add(new Guid("aadf0ff3-9cf0-443e-b863-0316478d8022"), new AppError("A bush is required as location", ""));
            m_errors.Add(new Guid("e31931e1-af4d-4b50-81fd-5e4c3d9f0f70"), new AppError("An allied bush is required as location", ""));
            m_errors.Add(new Guid("242d9d6c-115a-4b0e-aa09-75094a8d97ba"), new AppError("An opponent bush is required as location", ""));

            m_errors.Add(new Guid("88546e42-87a4-4be3-8419-9c75e7c81520"), new AppError("An allied glyph is required as location", ""));
            m_errors.Add(new Guid("1a5624af-9f0e-4b40-8978-c6cd0e38edfb"), new AppError("An opponent glyph is required as location", ""));
            m_errors.Add(new Guid("e638a11f-c157-4efb-b610-48bb1dc29b52"), new AppError("A loot is required as location", ""));
            
            // Position inside the constructor carries no meaning, since the dictionary is looked
            // up by Guid only.
            m_errors.Add(new Guid("3c4c4f5c-5ff2-4aa5-93fa-c9527e8e423b"), new AppError("An adjacent cell is requited as location", ""));
            m_errors.Add(new Guid("39f423a0-46e7-4284-8a07-706058b7d5f9"), new AppError("An summon with range is required as location", ""));
            m_errors.Add(new Guid("a83b200c-9b0d-42f9-bf9f-ddcbcb03130a"), new AppError("An allied tofu is required“", ""));
            m_errors.Add(new Guid("da9c843a-f05b-413c-a9fc-69765f9c7bd6"), new AppError("An allied phorreur is required“", ""));
            m_errors.Add(new Guid("08147987-afc9-4668-a91e-f215fb1810f4"), new AppError("An allied phorreur or allied prism is required“", ""));
            m_errors.Add(new Guid("15b90900-b0cf-4f3a-8210-8075f349bebb"), new AppError("An allied phorreur or any prism is required“", ""));
            m_errors.Add(new Guid("6e25c641-f6e6-45b8-9df0-9cd0d8603e60"), new AppError("An allied xelor is required“", ""));
            m_errors.Add(new Guid("8094bb38-3b7d-487e-8319-6c8ebaa55d5b"), new AppError("An allied doll is required“", ""));
            m_errors.Add(new Guid("e05209f6-40af-460b-9f77-e8938c6213e2"), new AppError("A aoe is required as location", ""));
            m_errors.Add(new Guid("68ae1dcf-fe52-4cd6-af47-26f0171e7038"), new AppError("A prism is required as location", ""));
            m_errors.Add(new Guid("ee06cf87-594a-4165-a253-1a7f29f4fe4c"), new AppError("An allied prism is required as location", ""));
            m_errors.Add(new Guid("3052f527-2435-42c6-a7bb-b6cce6310835"), new AppError("An opponent prism is required as location", ""));
            m_errors.Add(new Guid("0a48f55d-c366-495e-9594-037c79953a1f"), new AppError("A cell in front, but not to far away is required as location", ""));
            m_errors.Add(new Guid("5cf525cc-1b50-4cb9-b107-5ab274d66d4b"), new AppError("The target can't be bodyguarded or -guarding", ""));
            m_errors.Add(new Guid("cbc2b3b7-8768-4ebc-99b6-edc743b72acc"), new AppError("A summon with armor is required as location", ""));
            m_errors.Add(new Guid("e78ae759-5dbc-48c1-9d76-353bc91bc1ba"), new AppError("no AOE is required as location", ""));
            m_errors.Add(new Guid("798401f4-f345-4ff0-8a5b-348bc2e65931"), new AppError("location is not in allied board side", ""));
            m_errors.Add(new Guid("de810c20-b40b-4440-81ff-08ab394c322e"), new AppError("location is not in opponent board side", ""));
            m_errors.Add(new Guid("1a7b4b50-8dce-4a7d-9cf5-d3b7f9768951"), new AppError("An summoning cell that can charge is required as location", ""));
            m_errors.Add(new Guid("fe6e0c5d-4a8f-48e7-84b8-f215154397a7"), new AppError("An summoning cell not rooted is required as location", ""));
            

            /*
             * LOADING DATA
             */
            m_errors.Add(new Guid("0cd1a639-c7ca-4e5b-991b-19f350d4d813"), new AppError("Player data loading timeout reached", ""));
            m_errors.Add(new Guid("76e968e8-e597-41d6-9da8-d8798e88d3ab"), new AppError("Unable to load player data from persistence", ""));
            m_errors.Add(new Guid("0e976a98-9732-42b9-a1ed-2e15e2cf3ebe"), new AppError("Unable to load player data from haapi““", ""));
        }

        /// <summary>
        /// Returns the stored message for a registered Guid. An unknown Guid yields a placeholder
        /// string instead of null or an exception, so the result is always printable.
        /// </summary>
        public static string GetMessage(Guid guid)
        {
            AppError error;

            if (m_errors.TryGetValue(guid, out error))
                return error.msg;

            // The Guid is appended in its default hyphenated form between the prefix and the
            // closing '>'.
            return "<unknow errror: " + guid + ">";
        }

        /// <summary>
        /// Returns false both for unknown Guids and for entries registered with an empty key, since
        /// the constructor turned those keys into null.
        /// </summary>
        public static bool HasI18nKey(Guid guid)
        {
            AppError error;

            return m_errors.TryGetValue(guid, out error) && error.i18nKey != null;
        }

        /// <summary>
        /// Returns null both for unknown Guids and for entries without a key, so the result alone
        /// can't show whether the Guid is registered.
        /// </summary>
        public static string GetI18nKey(Guid guid)
        {
            AppError error;

            if (m_errors.TryGetValue(guid, out error))
                return error.i18nKey;

            return null;
        }
    }
}
