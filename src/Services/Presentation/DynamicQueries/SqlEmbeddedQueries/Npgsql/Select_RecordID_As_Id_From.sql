SELECT "RecordID" AS "Id", {1} FROM {0} {2}
