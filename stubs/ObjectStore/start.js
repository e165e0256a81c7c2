// Stand-in for the S3 object store that the app uploads pictures, picture data, reports and logs to.
// Usage: node start.js DIR PORT  -- serves DIR on 127.0.0.1:PORT with the app's key pair and buckets.
'use strict';
const { Readable } = require('stream');
const S3rver = require('s3rver');
const { DUMMY_ACCOUNT } = require('s3rver/lib/models/account');

const [directory, port] = process.argv.slice(2);
if (!directory || !port) {
  console.error('usage: node start.js DIR PORT');
  process.exit(2);
}
// The key pair that src/ObjStoreAndroid.cs sends.
DUMMY_ACCOUNT.createKeyPair('YOUR_ACCESS_KEY', 'YOUR_SECRET_KEY');
const buckets = ['photos', 'logs', 'photopickup', 'photopickupyork', 'photopickuprich',
  'reportbucket', 'reportbucketyork', 'reportbucketrich'];

const server = new S3rver({
  address: '127.0.0.1',
  port: Number(port),
  directory,
  silent: true,
  configureBuckets: buckets.map(name => ({ name })),
});
// S3 stores the payload of an aws-chunked upload (how the AWS SDK sends bodies); s3rver 3.7.1 would store the chunk framing.
server.middleware.unshift(async (ctx, next) => {
  if (/^STREAMING-/.test(ctx.get('x-amz-content-sha256'))) {
    const raw = [];
    for await (const part of ctx.req) raw.push(part);
    const buf = Buffer.concat(raw), data = [];
    for (let p = 0, eol, size; (size = parseInt(buf.toString('latin1', p, eol = buf.indexOf('\r\n', p)), 16)) > 0; p = eol + 4 + size)
      data.push(buf.subarray(eol + 2, eol + 2 + size));
    const enc = ctx.get('content-encoding').split(',').map(e => e.trim()).filter(e => e && e !== 'aws-chunked');
    if (enc.length) ctx.req.headers['content-encoding'] = enc.join(','); else delete ctx.req.headers['content-encoding'];
    ctx.req = Readable.from([Buffer.concat(data)]);
  }
  await next();
});
server.run().then(({ address, port }) => {
  console.log(`listening on http://${address}:${port}`);
}, err => {
  console.error(err);
  process.exit(1);
});
for (const sig of ['SIGINT', 'SIGTERM']) process.on(sig, () => server.close(() => process.exit(0)));
