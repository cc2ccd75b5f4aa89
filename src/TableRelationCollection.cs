/*
 * Provides getData, which builds and returns a new empty TableRelation list on every call.
 */
using System.Collections.Generic;

public class TableRelationCollection
{
    public TableRelationCollection()
	{
	}

    public List<TableRelation> getData()
    {
        List<TableRelation> list = new List<TableRelation>();

        return list;

    }

}
