/*
 * Names the levels by which a property tree can be grouped, from departments down to public
 * viewer.
 */
namespace EVVOZO.Bll
{
    public enum PropertyTreeLevel
    {
        /// <summary>
        /// As the first member, none is 0, the enum's default value.
        /// </summary>
        none,
        departments,
        documentOwners,
        categories,
        categoryValues,
        reviewers,
        approvers,
        documentStatus,
        isTemplate,
        site,
        firstLetter,
        documentTitle,
        documentContent,
        documentKeywords,
        publicViewer,
    }
}
