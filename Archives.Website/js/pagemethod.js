// 调用页面方法（页面上的 [WebMethod] 静态方法）；不给回调时同步调用并返回结果
function pageMethod(url, data, done) {
    var xhr = new XMLHttpRequest();
    xhr.open('POST', url, !!done);
    xhr.setRequestHeader('Content-Type', 'application/json; charset=utf-8');
    if (done) {
        xhr.onload = function () { done(JSON.parse(xhr.responseText).d); };
    }
    xhr.send(JSON.stringify(data));
    if (!done) {
        return JSON.parse(xhr.responseText).d;
    }
}

// 确认后调用列表页的 UpdateStatus，成功则重新加载列表
function updateStatus(page, id, message) {
    if (!confirm(message)) {
        return;
    }
    pageMethod(page + '/UpdateStatus', { id: id }, function (ok) {
        if (ok) {
            location.href = location.href;
        } else {
            alert('操作失败！');
        }
    });
}

// 离开输入框时检查该值是否已被占用（prefix 为账号前缀，如公司编码）
function checkTaken(url, name, input, prefix) {
    if (!input.value) {
        return;
    }
    var data = {};
    data[name] = (prefix || '') + input.value;
    pageMethod(url, data, function (taken) {
        if (taken) {
            alert('“' + data[name] + '”已被占用，请换一个！');
        }
    });
}
