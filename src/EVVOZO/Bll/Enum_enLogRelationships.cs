namespace EVVOZO.Bll
{
    /// <summary>
    /// Names logged relationship kinds, both single entities and pairs such as document and user.
    /// </summary>
    public enum enLogRelationships
    {
        GROUP
        , DOC
        , USER
        ,PARENTDOCCHILDDOC
        ,DOCUSER
        , USERGROUP
        , DOCGROUP
        ,PARENTGRPCHILDGRP
        , PARENTUSERCHILDUSER
        ,BUSTITLE
    }
}
