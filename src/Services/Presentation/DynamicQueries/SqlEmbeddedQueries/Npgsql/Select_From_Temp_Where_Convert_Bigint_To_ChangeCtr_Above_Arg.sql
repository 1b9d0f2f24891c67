SELECT * FROM ({0}) AS "Temp"
WHERE ('x' || lpad(encode("Temp"."ChangeCtr", 'hex'), 16, '0'))::bit(64)::bigint > {1}
