SELECT int8send(MAX(('x' || lpad(encode("Temp"."ChangeCtr", 'hex'), 16, '0'))::bit(64)::bigint)) AS "MaxChangeCtr", COUNT(DISTINCT "Temp"."CardRecordId")::int AS "TableRowCount"
FROM (SELECT c."RecordID" AS "CardRecordId", ca."AddressIndex",
       ad."Street", ad."City", ad."State", ad."PostalCode", ad."Country",
       ad."Phone01", ad."Phone02", ad."Phone03", ad."Email" AS "EmailAddress", ad."WebAddress", ad."ContactName",
       GREATEST(c."ChangeCtr", ca."ChangeCtr", ad."ChangeCtr") AS "ChangeCtr"
FROM "Card" c
LEFT JOIN "CardAddress" ca ON ca."CardRecordId" = c."RecordID"
LEFT JOIN "Address" ad ON ad."RecordID" = ca."AddressRecordId") AS "Temp"
