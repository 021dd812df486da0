/*
 * Holds the tag strings used by the tag validators: two lists of tag names, ForbiddenTags and
 * FreePassTags, and a nested Tags class of named constants for single tags. Everything is static
 * or const, so nothing is computed at run time and no instance is needed. The validators in this
 * document compare tags as literal strings with exact equality. For example, "Comment-Of-Post" and
 * "Comment-Owner" equal Tags.CommentOfPost and Tags.CommentOwner, so a value changed here must be
 * changed in those literals by hand.
 */
using System.Collections.Generic;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators
{
    /// <summary>
    /// The class is not static, so it can be instantiated, but every member is static or const and
    /// needs no instance.
    /// </summary>
    public class PlatformConstants
    {
        /// <summary>
        /// Both entries equal Tags.UserFollowCompany and Tags.PersonForRm but are written as
        /// literals, so changing either constant does not update this array. static readonly fixes
        /// only the array reference; any code reading the field can still reassign its elements.
        /// </summary>
        public static readonly string[] ForbiddenTags = {"User-Follow-Company", "Person-For-RM"};
        /// <summary>
        /// Holds 26 tag names, each matching a constant in Tags, again written as literals.
        /// "Comment-Owner" is listed while "Comment-Of-Post" is not, so a membership check here
        /// answers differently for the two connection tags validated in this document.
        /// </summary>
        public static readonly string[] FreePassTags = {"Person","SupportTicket", "Registered-User", "Business-File", "Is-An-Audio", "MessageThread", "Comment", "Post", "File", "Is-A-Text", "Is-An-External-Url-Preview", "Is-An-Image", "Purchased-File", "Thread-For-NetworkPartner", "Thread-For-RM", "Feedback", "Search-Result", "Comment-Owner", "GeneralSupportTicket", "MessageThread-For-GeneralSupport", "Owner-Of-Jam", "ParentJam-Of-A-Jam", "RootJam-Of-A-Jam", "Is-A-Jam", "Dictionary", "ProductQueryTicket"};
        /// <summary>
        /// These are const strings, so the compiler copies each value into every assembly that uses
        /// it. Changing a value here requires rebuilding those callers, or they keep the old
        /// string.
        /// </summary>
        public class Tags
        {
            public const string PostOwner = "Post-Owner";
            /// <summary>
            /// Post and Comment are the tags CommentOfPostTagValidator requires: "Post" on the
            /// parent post and "Comment" on the child post. CommentOwnerTagValidator requires
            /// "Comment" on its post.
            /// </summary>
            public const string Post = "Post";
            public const string Comment = "Comment";
            public const string LikeOwner = "Like-Owner";
            /// <summary>
            /// CommentOfPost and CommentOwner hold the connection tags that the duplicate checks of
            /// the two comment validators search for.
            /// </summary>
            public const string CommentOfPost = "Comment-Of-Post";
            public const string BusinessfileOfFile = "Business-File-Of-File";
            public const string VoiceOveredAudioFileOfAudioFile = "Voice-Overed-Audio-File-Of-Audio-File";
            public const string FileInUserCart = "File-In-User-Cart";
            public const string BusinessFile = "Business-File";
            public const string AudioConnector = "Audio-Connector";
            public const string PurchasedFileOfFile = "Purchased-File-Of-File";
            public const string IsAnAudio = "Is-An-Audio";
            public const string PersonForUser = "Person-For-User";
            /// <summary>
            /// UserFollowCompany and PersonForRm are also the two values of ForbiddenTags.
            /// </summary>
            public const string UserFollowCompany = "User-Follow-Company";
            public const string PersonForRm = "Person-For-RM";
            public const string UserOfNwp= "User-Of-NWP";
            public const string SupportTicketForMessageThread="SupportTicket-For-MessageThread";
            public const string Friend="Friend";
            public const string FileInUserWishList="File-In-User-Wishlist";
            public const string ThreadForNetworkPartner="Thread-For-NetworkPartner";
            public const string ThreadForRM="Thread-For-RM";
            public const string SupportTicketForBenefit="SupportTicket-For-Benefit";
            /// <summary>
            /// Every constant from Person through Dictionary is also a FreePassTags entry. Keep the
            /// two in step when one of these values changes.
            /// </summary>
            public const string Person="Person";
            public const string SupportTicket="SupportTicket";
            public const string RegisteredUser="Registered-User";
            public const string File="File";
            public const string MessageThread="MessageThread";
            public const string IsAText="Is-A-Text";
            public const string IsAnExternalUrlPreview="Is-An-External-Url-Preview";
            public const string IsAnImage="Is-An-Image";
            public const string PurchasedFile="Purchased-File";
            public const string Feedback="Feedback";
            public const string SearchResult="Search-Result";
            public const string CommentOwner="Comment-Owner";
            public const string GeneralSupportTicket="GeneralSupportTicket";		
            public const string ProductQueryTicket="ProductQueryTicket";		
            public const string MessageThreadForGeneralSupport="MessageThread-For-GeneralSupport"; 	
            public const string OwnerofJam="Owner-Of-Jam";	
            public const string ParentJamOfAJam="ParentJam-Of-A-Jam";	
            public const string RootJamOfAJam="RootJam-Of-A-Jam";
            public const string IsAJam="Is-A-Jam";	
            public const string Dictionary="Dictionary";	
            /// <summary>
            /// CollaboratorOfJam is the first constant after that block and is not in FreePassTags.
            /// </summary>
            public const string CollaboratorOfJam="Collaborator-Of-Jam";	
            public const string IsAWaveGraph="Is-A-Wave-Graph";	
            /// <summary>
            /// Several constants hold shortened values that differ from their names, as here with
            /// "WG-Fixed-Of-Conv-Audio-File". Search by the string value, not the name, when
            /// tracing where a tag is used.
            /// </summary>
            public const string WaveGraphFixedOfConvAudioFile="WG-Fixed-Of-Conv-Audio-File";	
            public const string ConvertedAudioFileOfAudioFile="Conv-Audio-File-Of-Audio-File";	
            public const string WaveGraphDynamicOfConvAudioFile="WG-Dynamic-Of-Conv-Audio-File";	
            public const string IsASocialShareContent="Is-A-SocialShareContent";	
            public const string ProfileImageOfUser="Profile-Image-Of-User";	
            public const string ProfileImageOfPerson="Profile-Image-Of-Person";	
            public const string IsAnInvestmentBond="Is-An-InvestmentBond";	
            public const string IsAnInvestment="Is-An-Investment";	
            /// <summary>
            /// The IsASLPC constants hold values spelled with PRIVALIO, not SLPC, and their
            /// hyphenation varies. IsASLPCCountry is "Is-A-PRIVALIOCountry" with no hyphen before
            /// Country, while IsASLPCCarrier is "Is-A-PRIVALIO-Carrier".
            /// </summary>
            public const string IsASLPCCountry="Is-A-PRIVALIOCountry";	
            public const string IsASLPCDocument="Is-A-PRIVALIODocument";	
            public const string IsASLPCDocumentCategory="Is-A-PRIVALIODocumentCategory";	
            public const string IsASLPCDocumentType="Is-A-PRIVALIODocumentType";	
            public const string FileOfPRIVALIODocument="File-Of-PRIVALIO-Document";	
            public const string IsASLPCDocumentForAllFiles="Is-A-PRIVALIO-Document-For-AllFiles";	
            public const string AdvisorOfPerson="Advisor-Of-Person";	
            public const string CarrierOfPerson="Carrier-Of-Person";	
            public const string CountryOfPerson="Country-Of-Person";	
            public const string IsASLPCCarrier="Is-A-PRIVALIO-Carrier";	
            public const string KCPOfPerson="KCP-Of-Person";	
            public const string OpsOfPerson="Ops-Of-Person";	
            public const string TemporaryProfileUpdateRequest="Temporary-Profile-Update-Request";	
            public const string IsAnExternalUser="Is-An-External-User";
            public const string FileForNetworkPartner="File-For-NetworkPartner";	
            public const string NetworkPartner="NetworkPartner";	
            public const string NetworkPartnerOfPerson="NetworkPartner-Of-Person";	
            /// <summary>
            /// ExternalManager and ExternalSales are the only all-lower-case values here. Under
            /// exact string comparison, "External-Manager" would not match them.
            /// </summary>
            public const string ExternalManager="external-manager";	
            public const string ExternalSales="external-sales";	
            public const string IsASLPCCorporateNews="Is-A-PRIVALIO-Corporate-News";	
            public const string IsInvestmentBondForSave="Is-Investment-Bond-For-Save";	
            public const string IsBlankAdmin="Is-Blank-Admin";	
            public const string IsACategory="Is-A-Category";	
            public const string NewsOfGenericCategory="News-Of-GenericCategory";	
            public const string OrganizationOfPerson="Organization-Of-Person";	
            public const string IsAnOrganization="Is-An-Organization";	
            public const string InternalSalesManagerOfInternalUser="ISM-Of-Internal-User";	
            public const string InternalSalesManagerOfExternalUser="ISM-Of-External-User";	
            public const string CollaboratorOfPRIVALIOWorkflow="Collaborator-Of-PRIVALIOWorkflow";	
            public const string IsAWorkflowPathDefined="Is-A-WorkflowPathDefined";	
            public const string OwnerOfPRIVALIOWorkflow="Owner-Of-PRIVALIOWorkflow";	
            public const string PRIVALIOWorkflowOfWorkflowPathDefined="PRIVALIOWorkflow-Of-WorkflowPathDefined";	
            /// <summary>
            /// Matching needs this value spelled exactly as written,
            /// "WorkflowInstences-Of-PRIVALIOWrokflow".
            /// </summary>
            public const string WorkflowInstencesOfPRIVALIOWrokflow="WorkflowInstences-Of-PRIVALIOWrokflow";	
            public const string WorkflowOfWorkflowPathDefined="Workflow-Of-WorkflowPathDefined";	
            public const string InstanceOfWorkflowPathDefined="Instance-Of-WorkflowPathDefined";	
            public const string FileOfWorkflowEntity="File-Of-WorkflowEntity";	
            public const string IsValidEmailForDiscussion="Is-Valid-Email-For-Discussion";	
            public const string ProfileImageOfCustomer="Profile-Image-Of-Customer";	
            public const string CustomerContractMessageThread="Customer-Contract-Message-Thread";	
            public const string NwpPortfolioMessageThread="Nwp-Portfolio-Message-Thread";	
            public const string CustomerGTMessageThread="Customer-GT-Message-Thread";	
            public const string CustomerQuoteMessageThread="Customer-Quote-Message-Thread";	
            public const string NetworkPartnerGTMessageThread="Network-Partner-GT-Message-Thread";	
            public const string NSQDiscussionMessageThread="NSQ-Discussion-Message-Thread";	
            public const string NwpOpportunityMessageThread="Nwp-Opportunity-Message-Thread";	
            public const string ContactPersonOfBeneficiary="ContactPerson-Of-Beneficiary";
            public const string ContactPersonOfContactDetail="ContactPerson-Of-ContactDetail";
            public const string ContactPersonOfDeclaration="ContactPerson-Of-Declaration";
            public const string FileOfDeclaratContactPerson="File-Of-Declaration-ContactPerson";
            /// <summary>
            /// Of IsABeneficiary through IsUploadLegalDocument, all but one hold values without the
            /// "Is-" prefix, e.g. "Beneficiary" and "CompanyBasicInfo". Only IsAuthorisedSignatory
            /// keeps it, as "Is-A-AuthorisedSignatory".
            /// </summary>
            public const string IsABeneficiary="Beneficiary";
            public const string IsAEmployee="Employee";
            public const string IsAuthorisedSignatory="Is-A-AuthorisedSignatory";
            public const string IsCompanyBasicInfo="CompanyBasicInfo";
            public const string IsCompanyInformation="CompanyInformation";
            public const string IsContactDetail="ContactDetail";
            public const string IsContactPerson="ContactPerson";
            public const string IsPremium="Premium";
            public const string IsUploadLegalDocument="UploadLegalDocument";
            public const string IsASupportingDocument = "Is-A-SupportingDocument";
            public const string SupportingDocumentOfWorkflowPathDefined = "SupportingDocument-Of-WorkflowPathDefined";
            public const string FileOfPRIVALIOWorkflow = "File-Of-PRIVALIOWorkflow";
            public const string FileOfSupportingDocument = "File-Of-SupportingDocument";
            public const string IsASupportingDocumentConfig = "Is-A-SupportingDocumentConfig";
            public const string SupportingDocumentConfigOfWorkflowPathDefined = "SupportingDocumentConfig-Of-WorkflowPathDefined";
            public const string SupportingDocumentOfPRIVALIOWorkflow = "SupportingDocument-Of-PRIVALIOWorkflow";
            public const string IsAReportInformation = "Is-A-ReportInformation";
            public const string IsAReportOfOrganization = "Is-A-Report-Of-Organization";
            public const string IsAnOrganizationOfDGIS = "Is-An-Organization-Of-DGIS";
            public const string FileOfSignatoryInformation = "File-Of-SignatoryInformation";
            public const string IsASignatoryInformation = "Is-A-SignatoryInformation";
            public const string SignatoryInformationOfPRIVALIOWorkflow = "SignatoryInformation-Of-PRIVALIOWorkflow";
            public const string AuditorOfClientSite = "Auditor-Of-Client-Site";
            /// <summary>
            /// ContactPersonOfClient holds "Contact-Person-Of-Client-Site", with Contact-Person
            /// hyphenated. This differs from the "ContactPerson-Of-..." values above, so the two
            /// spellings never compare equal.
            /// </summary>
            public const string ContactPersonOfClient = "Contact-Person-Of-Client-Site";
            public const string ExternalAuditorOfAudit = "External-Auditor-Of-Audit";
            public const string FileOfClientSite = "File-Of-Client-Site";
            public const string InternalManagerOfAudit = "Internal-Manager-Of-Audit";
            public const string IsValidAudit = "Is-Valid-Audit";
            public const string IsValidClientSite = "Is-Valid-Client-Site";
            public const string SiteManagerOfClientSite = "Site-Manager-Of-Client-Site";
            /// <summary>
            /// The tournament constants pair "Is-Valid-X-Of-Y" values with plain "Is-Valid-X"
            /// values, so one value can begin with another. A prefix or StartsWith test on
            /// "Is-Valid-Team" would also match "Is-Valid-Team-Of-Tournament".
            /// </summary>
            public const string IsValidTeamOfTournament = "Is-Valid-Team-Of-Tournament";
            public const string IsValidLocationOfTournament = "Is-Valid-Location-Of-Tournament";
            public const string IsValidGameOfTournament = "Is-Valid-Game-Of-Tournament";
            public const string IsValidAthleteOfTeam = "Is-Valid-Athlete-Of-Team";
            public const string IsValidOfficialOfTeam = "Is-Valid-Official-Of-Team";
            public const string IsValidClipOfScene = "Is-Valid-Clip-Of-Scene";
            public const string IsValidVerdictOfPerson = "Is-Valid-Verdict-Of-Person";
            public const string IsValidVerdictOfScene = "Is-Valid-Verdict-Of-Scene";
            public const string IsValidSceneOfGame = "Is-Valid-Scene-Of-Game";
            public const string IsValidCameraOfScene = "Is-Valid-Camera-Of-Scene";
            public const string IsValidTournament = "Is-Valid-Tournament";
            public const string IsValidAthlete = "Is-Valid-Athlete";
            public const string IsValidOfficial = "Is-Valid-Official";
            public const string IsValidGame = "Is-Valid-Game";
            public const string IsValidTeam = "Is-Valid-Team";
            public const string IsValidDisciplinary = "Is-Valid-Disciplinary";
            public const string IsValidCamera = "Is-Valid-Camera";
            public const string IsValidVerdict = "Is-Valid-Verdict";
            public const string IsValidScene = "Is-Valid-Scene";
            public const string IsValidLocation = "Is-Valid-Location";
            public const string IsValidClip = "Is-Valid-Clip";
        }

    }
}
