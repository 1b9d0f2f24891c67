SELECT v."RecordID" AS "Id", v."CustomListRecordId" AS "CustomListID", v."Value",
       l."ListIndex", l."ListType",
       GREATEST(v."ChangeCtr", l."ChangeCtr") AS "ChangeCtr"
FROM "CustomListValue" v
JOIN "CustomList" l ON l."RecordID" = v."CustomListRecordId"
